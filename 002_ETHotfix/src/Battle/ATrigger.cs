using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Decides when a skill fires. A polled trigger answers Trigger each frame; an event trigger
    /// subscribes in Init and releases the skill itself. The class of a skill's trigger is its
    /// SkillTriggerType + "Trigger" (Common when there is no such class). Triggers keep no state
    /// and are shared, unless they say otherwise (IsInstant false: GetObj makes one per skill).
    /// </summary>
    public abstract class ATrigger
    {
        private static readonly Dictionary<string, ATrigger> s_Triggers = new Dictionary<string, ATrigger>();

        /// <summary>
        /// The trigger for a SkillTriggerType name.
        /// </summary>
        public static ATrigger Get(string triggerType)
        {
            string key = string.IsNullOrEmpty(triggerType) ? "Common" : triggerType;
            if (!s_Triggers.TryGetValue(key, out ATrigger trigger))
            {
                Type type = typeof(ATrigger).Assembly.GetType($"ETHotfix.{key}Trigger");
                if (type == null || type.IsAbstract || !typeof(ATrigger).IsAssignableFrom(type))
                {
                    type = typeof(CommonTrigger);
                }
                trigger = (ATrigger)Activator.CreateInstance(type);
                s_Triggers[key] = trigger;
            }
            return trigger.IsInstant ? trigger : trigger.GetObj();
        }

        public virtual bool IsInstant => true;

        public virtual ATrigger GetObj()
        {
            return this;
        }

        public virtual void Init(SkillData data)
        {
        }

        public virtual void Dispose(SkillData data)
        {
        }

        /// <summary>
        /// The common part of every trigger: the skill may fire now and is off cooldown.
        /// </summary>
        public virtual bool Trigger(SkillData data, bool isAuto)
        {
            return BaseTrigger(data, true) && data.IsCoolDown;
        }

        /// <summary>
        /// The skill may fire: the battle runs, the unit is there (alive too with checkAlive), it is
        /// not silenced and the skill is not switched off.
        /// </summary>
        protected bool BaseTrigger(SkillData data, bool checkAlive = false)
        {
            if (data == null || data.IsDisposed || !data.UnitAvailable)
            {
                return false;
            }
            if (data.BattleField == null || !data.BattleField.InBattle)
            {
                return false;
            }
            if (checkAlive && data.Unit.IsDie)
            {
                return false;
            }
            if (data.Unit.BattleData != null && data.Unit.BattleData.CantRelease > 0)
            {
                return false;
            }
            return !data.GetReleaseData().QueryBoolean("Disable");
        }

        /// <summary>
        /// The skill's chance ("Prob" in its Other, in percent; none means always), rolled on the
        /// fight's random.
        /// </summary>
        protected bool CheckProp(SkillData data)
        {
            Fix64 prob = data.Other.QueryFix64("Prob");
            if (prob <= Fix64.zero)
            {
                return true;
            }
            return Fix64.New(data.BattleField.BattleInfo.FightRandom.Next(0, 10000)) < prob * 100;
        }

        /// <summary>
        /// The unit an event happened to may be the skill's target: it is there, on the side the
        /// skill aims at, at the skill's site and meeting its requirement.
        /// </summary>
        protected bool CheckToUnit(SkillData data, SubUnit unit)
        {
            if (unit == null || unit.IsDisposed || unit.UnitData == null)
            {
                return false;
            }
            if (!data.CheckCamp(unit.TeamData))
            {
                return false;
            }
            if (!SingleComponent<SkillHelper>.Instance.IsSatisfySite(data.Unit, data.Config.SkillSite, unit))
            {
                return false;
            }
            return data.Config.SkillRequire <= 0 || SingleComponent<SkillHelper>.Instance.IsSatisfyRequire(data, unit);
        }

        /// <summary>
        /// The unit an event came from may set the skill off ("FromEnemy" in the skill's Other asks
        /// for the other side, "FromSelf" for its own unit); none is fine.
        /// </summary>
        protected bool CheckFromUnit(SkillData data, SubUnit unit)
        {
            if (unit == null)
            {
                return true;
            }
            if (data.Other.QueryBoolean("FromSelf") && unit != data.Unit)
            {
                return false;
            }
            if (data.Other.QueryBoolean("FromEnemy") && unit.RealCamp == data.RealCamp)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The unit that set the event off is on the side the skill listens to ("TriggerEnemy" in
        /// its Other for the other side, its own side otherwise).
        /// </summary>
        protected bool CheckTriggerUnitCamp(SkillData data, SubUnit unit)
        {
            if (unit == null || unit.UnitData == null)
            {
                return false;
            }
            bool enemy = data.Other.QueryBoolean("TriggerEnemy");
            return enemy ? unit.RealCamp != data.RealCamp : unit.RealCamp == data.RealCamp;
        }
    }
}
