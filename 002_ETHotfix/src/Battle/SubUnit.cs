using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A fighting unit on the field. Its logic components (life, buffs, skills, moving) sit under
    /// its LogicUnit. A dead unit stays on the field (IsDie) with its data, so that it can be
    /// brought back (Init with isRelive, then UnitFactory.Create).
    /// </summary>
    public class SubUnit : BaseUnit
    {
        private int m_CantSelect;
        private int m_CustomAI;
        private UnitBuffComponent m_BuffComponent;

        public bool IsDie { get; private set; }

        public bool InRelive { get; set; }

        public int DieCount { get; private set; }

        /// <summary>
        /// HP lost in the last hit taken.
        /// </summary>
        public int LastDamage { get; private set; }

        /// <summary>
        /// The summoner of a summon (0 for others).
        /// </summary>
        public long MasterID { get; set; }

        /// <summary>
        /// Kept at 1 HP at least (set by skills and buffs).
        /// </summary>
        public bool Invincible { get; set; }

        public bool KeepAlive { get; set; }

        public UnitLifeComponent LifeComponent { get; set; }

        public UnitBuffComponent BuffComponent => m_BuffComponent != null && !m_BuffComponent.IsDisposed ? m_BuffComponent : (m_BuffComponent = Logic?.GetComponent<UnitBuffComponent>());

        public UnitSkillComponent SkillComponent => Logic?.GetComponent<UnitSkillComponent>();

        public MoveComponent MoveComponent => Logic?.GetComponent<MoveComponent>();

        /// <summary>
        /// The health bar of a client; the server has none.
        /// </summary>
        public UnitBarComponent BarComponent => Logic?.GetComponent<UnitBarComponent>();

        public SpineBone SpineBone { get; } = new SpineBone();

        public UnitType UnitType => RefData?.UnitType ?? UnitType.Monster;

        public TeamData TeamData => UnitData?.TeamData;

        public TeamData EnemyTeamData => BattleField?.GetTeam(!IsEnemy);

        public BattleCamp RealCamp => UnitData?.RealCamp ?? BattleCamp.Player;

        /// <summary>
        /// The side the unit fights for now (a mutinied unit fights for the other side).
        /// </summary>
        public BattleCamp BattleCamp
        {
            get
            {
                if (BuffComponent != null && BuffComponent.ExistBuff(BuffType.Mutiny))
                {
                    return RealCamp == BattleCamp.Player ? BattleCamp.Enemy : BattleCamp.Player;
                }
                return RealCamp;
            }
        }

        public bool IsEnemy => RealCamp == BattleCamp.Enemy;

        public bool IsEnemyNow => BattleCamp == BattleCamp.Enemy;

        /// <summary>
        /// Enemies stand on the right and face left.
        /// </summary>
        public bool IsRight => IsEnemy;

        public bool IsBoss => UnitData?.IsBoss ?? false;

        public bool IsCastle => UnitData?.IsCastle ?? false;

        public bool IsCastleTarget => UnitData?.IsCastleTarget ?? false;

        public bool IsCharger => UnitData?.IsCharger ?? false;

        public bool IsSummon => UnitData?.IsSummon ?? false;

        public bool IsArmor => UnitType == UnitType.Armor;

        public bool IsGuard => UnitType == UnitType.Guard;

        public bool CantSelected => m_CantSelect > 0;

        public bool InCustomAI => m_CustomAI > 0;

        /// <summary>
        /// Held by a control buff (stun, freeze, prison …) or a unit that never walks.
        /// </summary>
        public bool IsUnAbleMove
        {
            get
            {
                if (UnitData == null || !UnitData.IsCanMoveUnit)
                {
                    return true;
                }
                return BuffComponent != null && BuffComponent.IsControlled;
            }
        }

        public int MaxHp => LifeComponent?.MaxHp ?? UnitData?.Hp ?? 0;

        public int Hp => LifeComponent?.CurHp ?? MaxHp;

        public Fix64 HpPercent => LifeComponent?.HpPercent ?? Fix64.one;

        public Fix64 FullBodyWidth => UnitData?.DisplayCfg.CurWidth ?? Fix64.zero;

        public Fix64 LeftLimit => GetMapLimit(true, false);

        public Fix64 RightLimit => GetMapLimit(false, false);

        /// <summary>
        /// The castle of the unit's team (null when it has none).
        /// </summary>
        public SubUnit Castle => GetCastle();

        public SubUnit GetCastle()
        {
            List<UnitData> units = TeamData?.GetUnitDatas();
            if (units == null)
            {
                return null;
            }
            for (int i = 0; i < units.Count; i++)
            {
                if (units[i].IsCastle && units[i].SubUnit != null && !units[i].SubUnit.IsDisposed)
                {
                    return units[i].SubUnit;
                }
            }
            return null;
        }

        /// <summary>
        /// Puts the unit on the field at pos from its data; with isRelive a dead unit comes back
        /// (its components stay, UnitFactory.Create adds the ones death took).
        /// </summary>
        public void Init(UnitData unitData, Fix3 pos, bool isRelive)
        {
            UnitData = unitData;
            UnitId = unitData.UnitId;
            unitData.Id = Id;
            unitData.SubUnit = this;
            BattleType = BattleField.BattleType;
            UnitAttr = unitData.UnitAttr;
            BattleData = unitData.BattleData;
            ModelId = unitData.Model;
            FlipX = IsRight;
            m_CenterOffset = RefData?.CenterOffset ?? Fix3.zero;
            HeadOffset = RefData?.HeadOffset ?? Fix3.zero;
            IsDie = false;
            InRelive = false;
            Position = pos;
            RefreshPos();
            if (!isRelive)
            {
                Awake();
            }
            SetUnitState(UnitState.Idle);
        }

        public void SetFlipX(bool flipX)
        {
            FlipX = flipX;
        }

        public void SetUnitState(UnitState state, Action action = null, bool force = false, float speed = 1f)
        {
            if (IsDie && state != UnitState.Die && !force)
            {
                return;
            }
            UnitState = state;
            action?.Invoke();
        }

        public void RefreshCustomeAI(bool isCustom, int count = 1)
        {
            m_CustomAI = Math.Max(0, m_CustomAI + (isCustom ? count : -count));
        }

        public void AddCanSelect()
        {
            m_CantSelect++;
        }

        public void ReleaseCanSelect(int count)
        {
            m_CantSelect = Math.Max(0, m_CantSelect + count);
        }

        /// <summary>
        /// Length of an animation (a client's data; the server plays none).
        /// </summary>
        public Fix64 GetAnimTime(string anim)
        {
            return Fix64.zero;
        }

        /// <summary>
        /// The base value of an attribute (config and level), null when the unit has none.
        /// </summary>
        public Fix64? GetBaseAttr(string attr)
        {
            return BattleData?.Groups.GetGroup(BattleData.BaseGroup, false)?.GetValue(attr);
        }

        /// <summary>
        /// The x the unit may not pass on the left (isLeft) or right side: the field's limits, or
        /// with atCastle the front of the own castle.
        /// </summary>
        public Fix64 GetMapLimit(bool isLeft, bool atCastle, bool isLand = true)
        {
            if (atCastle)
            {
                SubUnit castle = GetCastle();
                if (castle != null)
                {
                    return isLeft ? castle.Position.x + castle.FullBodyWidth : castle.Position.x - castle.FullBodyWidth;
                }
            }
            return isLeft ? BattleField.LeftLimit : BattleField.RightLimit;
        }

        public string GetName()
        {
            return SingleComponent<UnitHelper>.Instance?.GetUnitFullName(UnitId) ?? UnitId.ToString();
        }

        /// <summary>
        /// Whether this unit's hit on the target crits (a FightRandom roll against Crit).
        /// </summary>
        public bool GetIsCrit(long targetId, int damageType)
        {
            Fix64 crit = UnitData?.Crit ?? Fix64.zero;
            if (crit <= Fix64.zero)
            {
                return false;
            }
            return Fix64.New(Random.Next(0, 10000)) < crit * 10000;
        }

        /// <summary>
        /// The damage this unit deals to the target at percent of its attack: attack × percent,
        /// less the target's defence against the attack type (capped at 90%), times one plus Damage
        /// less the target's DamageReduce (at least MinDamagePercent).
        /// </summary>
        public int GetDamage(long targetId, Fix64 percent)
        {
            SubUnit target = BattleField.GetUnit(targetId, true);
            if (UnitData == null || target?.UnitData == null)
            {
                return 0;
            }
            ETModel.AtkType atkType = UnitData.AtkType;
            Fix64 damage = UnitData.GetAttack(atkType) * percent;
            Fix64 defend = target.UnitData.GetDefend(atkType) - UnitAttr.Get(atkType == ETModel.AtkType.Magic ? "ResThrough" : "DefThrough");
            if (defend < Fix64.zero)
            {
                defend = Fix64.zero;
            }
            if (defend > Fix64.New(0.9f))
            {
                defend = Fix64.New(0.9f);
            }
            damage *= Fix64.one - defend;
            Fix64 rate = Fix64.one + UnitAttr.Get("Damage") - target.UnitAttr.Get("DamageReduce");
            if (rate < CommonConfig.MinDamagePercent)
            {
                rate = CommonConfig.MinDamagePercent;
            }
            damage *= rate;
            int result = damage.int_value;
            return result > 0 ? result : 1;
        }

        /// <summary>
        /// The full-attack damage to the target, crit rolled when canCrit.
        /// </summary>
        public int GetDamageEx(long targetId, bool canCrit, int damageType)
        {
            int damage = GetDamage(targetId, Fix64.one);
            if (canCrit && GetIsCrit(targetId, damageType))
            {
                damage = (damage * UnitData.CritDamage).int_value;
            }
            return damage;
        }

        /// <summary>
        /// Takes damage from the unit fromId (already computed); returns the HP and shield it took.
        /// A unit at 0 HP dies.
        /// </summary>
        public int Damage(int damage, bool isCrit, long fromId, long damageType, int skillKind, BuffData buff = null)
        {
            if (IsDie || IsDisposed || LifeComponent == null || !BattleField.InBattle)
            {
                return 0;
            }
            SubUnit from = BattleField.GetUnit(fromId, true);
            LifeComponent.DoDamage(damage, out int resDamage, false, from, damageType, isCrit);
            LastDamage = resDamage;
            DamageCount(from, resDamage, 0, skillKind);
            if (resDamage > 0)
            {
                BuffComponent?.ReleaseBuff(MethodTriggerType.Hited, from);
                BuffComponent?.ReleaseBuff(MethodTriggerType.AnyHited, from);
                from?.BuffComponent?.ReleaseBuff(MethodTriggerType.Hit, this, resDamage);
                BattleField.MsgManager.Publish("BattleUnitCheck", from, this, "Check_Hited");
            }
            if (LifeComponent != null && LifeComponent.CurHp <= 0)
            {
                from?.BuffComponent?.ReleaseBuff(MethodTriggerType.Kill, this);
                Dying(LifeComponent.CostHp);
            }
            return resDamage;
        }

        public int DamageEx(int damage, bool isCrit, long fromId, long damageType, int skillKind, BuffData buff = null)
        {
            return Damage(damage, isCrit, fromId, damageType, skillKind, buff);
        }

        /// <summary>
        /// Counts value into the statistics: kind 0 damage from → this, kind 2 healing by from.
        /// </summary>
        public void DamageCount(SubUnit from, long value, int kind, int skillKind, BattleAnalyticsEvent evt = null, long releaseId = 0, BuffData buff = null, string tag = null)
        {
            if (value <= 0 || BattleField?.DamageCount == null)
            {
                return;
            }
            BattleField.DamageCount.Add(from, this, value, kind);
        }

        /// <summary>
        /// HP lost, sent to a client's view; on the server it updates the team's HP message.
        /// </summary>
        public void SendCostHp(int cost)
        {
            if (cost != 0 && TeamData != null)
            {
                BattleField.MsgManager.Publish("UpdateTotalHp", TeamData);
            }
        }

        /// <summary>
        /// Kills the unit at once (killerId and damageType as a hit would carry them).
        /// </summary>
        public void ForceDead(long killerId, long damageType)
        {
            if (IsDie)
            {
                return;
            }
            if (LifeComponent != null)
            {
                LifeComponent.FixHp(0, false, false, false);
            }
            Dying(LifeComponent?.CostHp ?? 0);
        }

        /// <summary>
        /// The unit's HP is gone: OnDying runs first and may keep it alive (a boss refilling for
        /// its next step); otherwise it dies, "UnitDie" goes out and OnDead runs.
        /// </summary>
        public void Dying(int cost)
        {
            if (IsDie || IsDisposed)
            {
                return;
            }
            OnDying?.Invoke();
            if (LifeComponent != null && LifeComponent.CurHp > 0)
            {
                return;
            }
            IsDie = true;
            DieCount++;
            SetUnitState(UnitState.Die, SpineBone.DieAction, true);
            BattleField.DamageCount.SetDie(this, true);
            BuffComponent?.ReleaseBuff(MethodTriggerType.Dead);
            BattleField.MsgManager.Publish("UnitDie", Id);
            OnDead?.Invoke();
            if (IsDie)
            {
                UnitFactory.Remove(this);
            }
            BattleField.BattleUnit.RefreshDieUnits();
        }

        protected override void OnDisposed()
        {
            base.OnDisposed();
            IsDie = false;
            InRelive = false;
            DieCount = 0;
            LastDamage = 0;
            MasterID = 0;
            m_CantSelect = 0;
            m_CustomAI = 0;
            m_BuffComponent = null;
            LifeComponent = null;
        }
    }
}
