/*
 * Represents one buff instance on a battle unit and drives its whole lifecycle. Awake copies
 * tuning values from a UnitBuffConfig and builds optional son and bind buffs, SetUnit attaches it
 * to a holder and a source unit, ReleaseBuff checks trigger conditions, computes Damage and
 * activates it, and DoCheck applies each periodic tick. IsLast buffs without a duration tick from
 * BattleFrameUpdate through RefreshTime, while timed buffs use RefreshTask to start a pooled
 * AutoDiscardTask on the field's FrameTimer, stopped through the Cancel token. Both paths share
 * m_PassTime and m_TaskTime, and OnDisposed resets per-use state so Awake can reuse the object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ETModel.HideInHierarchy]
    public class BuffData: BattleComponent
    {
        private long m_Id;
        /// <summary>
        /// Lazily assigned on first read: while m_Id is zero it takes InstanceId if positive,
        /// otherwise a value from the battle field's IDGenerater. With neither a field nor a
        /// generator it stays 0, and the next read tries again. Awake, SetUnit and CopyFull can
        /// also set it directly, and keys such as the IsRecordTrigger entry are built from it.
        /// </summary>
        public long Id
        {
            get
            {
                if (m_Id == 0)
                {
                    if (InstanceId > 0)
                    {
                        m_Id = InstanceId;
                    }
                    else
                    {
                        m_Id = BattleField?.IDGenerater?.Get() ?? 0;
                    }
                }

                return m_Id;
            }
            set { m_Id = value; }
        }

        /// <summary>
        /// Awake sets this to the config's Id, without the Other or Share overrides that Id and
        /// EffectId receive.
        /// </summary>
        public int BuffId;

        /// <summary>
        /// Set only by Awake. Most rule properties below read Config without a null check, so Awake
        /// (normally via Create) must run before any of them.
        /// </summary>
        public UnitBuffConfig Config { get; private set; }

        public EffectType EffectType;

        public MethodTriggerType TriggerType;

        ETModel.DData m_Data;

        /// <summary>
        /// Falls back to DData.Empty when nothing is assigned, so the many QueryBoolean and
        /// QueryInt lookups run without null checks. DData is a reference type, so Awake and Copy
        /// make this refer to the same object as the config or the source buff. Writes through it,
        /// such as the Upper value set in ReleaseBuff, are seen by every holder of that object.
        /// </summary>
        public ETModel.DData Other
        {
            get {
                return m_Data ?? ETModel.DData.Empty;
            }
            set { m_Data = value; }
        }

        /// <summary>
        /// Trigger chance on a 10000 scale. CheckProp draws FightRandom.Next(0, 10000) and passes
        /// only when the draw is below Prob, so a Prob of 2500 passes draws 0 to 2499. A Prob of 0
        /// skips the roll entirely. Awake clamps negatives to 0, and InitValue may replace the
        /// value from PropUB.
        /// </summary>
        public Fix64 Prob;

        public Fix64 Area;

        public Fix64 DamagePercent;

        /// <summary>
        /// Effect strength. Several paths treat it as a percentage, for example the heal amount
        /// MaxHp / 100 * Value in DoCheckCore and the IsReduce test Value &lt; 100.
        /// </summary>
        public Fix64 Value;

        /// <summary>
        /// Duration fed to RefreshTask. A value of 0 means no timed expiry; an IsLast buff that is
        /// not IsOnce then ticks from BattleFrameUpdate instead (see SetUnit).
        /// </summary>
        public Fix64 LastTime;

        /// <summary>
        /// Tick interval for periodic effects; both RefreshTime and RefreshTask treat 0 as 1.
        /// </summary>
        public Fix64 CheckTime;

        /// <summary>
        /// Stack cap that AddCounter checks against RefCounter.RefCount, where 0 means no cap.
        /// SetUnit adds the source unit's Null_455 buff value on top. DoCheckCore multiplies tick
        /// damage by the stack count only when this cap exceeds 1.
        /// </summary>
        public int MaxCount;

        public bool Multiple;

        public string Effect;

        public int EffectPlace;

        public Vector2 EffectOffset;

        public Fix64 DelayTime;

        public float LastValue;

        /// <summary>
        /// Reused per buff type: it is the running total of damage dealt for LastPercent, the tick
        /// count for PeriodSelfBuff's AccumulateCount, and the use count for AddUseCount's
        /// LowHpLine. OnDisposed resets it to 0.
        /// </summary>
        public int LastIntValue;

        public Fix64 LastFixValue;

        public long LastLongValue;

        public ETModel.PropertyValue LastPropertyValue;

        /// <summary>
        /// Extra time added to an auto-discard run. The non-IsLast task ends when m_PassTime
        /// reaches lastTime + ExtTaskTime. The IsLast task converts it to extra ticks as
        /// (ExtTaskTime / checkTime).int_value, so 2 with a checkTime of 0.5 adds 4 ticks. Step
        /// reads it on every tick, so raising it mid-run extends the current run.
        /// </summary>
        public Fix64 ExtTaskTime;

        public long FromSkillRelease;

        /// <summary>
        /// A value of 0 means the buff came from no skill, which GetSkillKind maps to kind 0.
        /// </summary>
        public int FromSkillID;

        public int EffectId { get; set; }

        /// <summary>
        /// The holder of the buff, set by SetUnit; FromUnit is its source. OnDisposed clears both,
        /// after the steps that still need them.
        /// </summary>
        public SubUnit Unit { get; private set; }

        public SubUnit FromUnit { get; private set; }

        /// <summary>
        /// Snapshot of the source's DieCount when SetUnit runs; 0 when there is no source.
        /// </summary>
        public int FromUnitDieCount { get; private set; }

        /// <summary>
        /// ReleaseBuff overwrites this at the start of every call, even when the release then
        /// fails. It therefore holds the latest trigger target rather than the unit passed to
        /// SetUnit.
        /// </summary>
        public SubUnit TargetUnit { get; set; }

        public BattleType BattleType { get; private set; }

        int m_Damage;

        /// <summary>
        /// The getter applies crit when the value is read, not when it is stored. Only when CanCrit
        /// holds, the buff is not IsLast and both units are alive does it call Unit.GetIsCrit and,
        /// on a crit, scale m_Damage. Example: m_Damage 1000, CritDamage 1.5, a ladder castle
        /// reduction of 0.2 and a GetBuffValue(7) of 0.1 give a factor of 1.4, so 1400 is returned.
        /// Every caller of DoCheck in this class is on an IsLast path, so DoCheckCore's reads get
        /// the stored value.
        /// </summary>
        public int Damage
        {
            get
            {
                if (CanCrit && !IsLast && TargetUnit != null && !TargetUnit.IsDie && Unit != null && !Unit.IsDie)
                {
                    bool isCrit = Unit.GetIsCrit(TargetUnit.Id, 50);
                    Fix64 critValue = Fix64.one;
                    if (isCrit)
                    {
                        critValue = Unit.UnitData.CritDamage;
                        if (Unit.UnitData.InLadderBattle && TargetUnit.UnitData.IsCastle)
                        {
                            critValue -= TargetUnit.UnitData.LadderCritedDamageDec;
                        }
                        critValue += TargetUnit.UnitData.GetBuffValue(7);
                        return (m_Damage * critValue).int_value;
                    }
                }
                return m_Damage;
            }
            private set { m_Damage = value; }
        }

        /// <summary>
        /// Invoked once near the end of OnDisposed, after son, bind and DisposeList handling but
        /// before the unit references are cleared, and then set to null. Awake also clears it.
        /// </summary>
        public System.Action DisposeAction;

        /// <summary>
        /// m_CustomSon on its own stops RefreshSonBuff from pushing values into the son.
        /// IsCustomSon needs both flags, and CopyFull then deep-copies the son instead of copying
        /// its fields into a config-built one.
        /// </summary>
        bool m_CustomSon;

        bool m_ThirdCustomSon;

        /// <summary>
        /// A value of 0 means unset, which lets OnceCount fall back to the config.
        /// </summary>
        int m_OnceCount;

        public bool IsCustomSon
        {
            get
            {
                return m_CustomSon && m_ThirdCustomSon;
            }
        }

        /// <summary>
        /// Owned son buff, built in Awake or adopted by AddSonBuff and disposed in OnDisposed. The
        /// code below passes it to BuffHelper.AddBuff at several points to apply it to the holder.
        /// </summary>
        public BuffData SonBuffData { get; private set; }

        /// <summary>
        /// Owned bind buff. ReleaseBindBuff applies it to the holder after a successful ActiveBuff,
        /// and OnDisposed disposes it.
        /// </summary>
        public BuffData BindBuffData { get; private set; }

        /// <summary>
        /// Pooled stack counter: AddCounter retains, GetOnceCount releases, and a non-disposing
        /// FinishAutoDiscard resets it.
        /// </summary>
        public ETModel.RefCounter RefCounter { get; set; }
        /// <summary>
        /// Time accumulated in 0.2 steps by RefreshTime and by AutoDiscardTask.Step. ReleaseBuff
        /// primes it on first activation. Together with m_TaskTime it gives the time left that
        /// RefreshTask compares against.
        /// </summary>
        Fix64 m_PassTime = Fix64.zero;

        /// <summary>
        /// Remaining scheduled duration. AutoDiscard sets it to lastTime and each IsLast tick
        /// subtracts checkTime, so m_TaskTime - m_PassTime approximates the time left.
        /// </summary>
        Fix64 m_TaskTime = Fix64.zero;

        /// <summary>
        /// Backs IsActive. A successful ReleaseBuff sets it; a non-disposing FinishAutoDiscard and
        /// OnDisposed clear it. RefreshTime counts nothing while it is false.
        /// </summary>
        bool m_IsRelease;

        #region 辅助

        /// <summary>
        /// Effective stack increment: m_OnceCount if set, else the config's OnceCount if positive,
        /// else 1. For example, 0 and 3 give 3, and 0 and 0 give 1. Copy assigns the source's
        /// resolved value, so a clone stores the resolved number.
        /// </summary>
        public int OnceCount
        {
            get => m_OnceCount != 0 ? m_OnceCount : (Config.OnceCount > 0 ? Config.OnceCount : 1);
            set => m_OnceCount = value;
        }

        /// <summary>
        /// Periodic types are those strictly between Begin_100 and End_300 in enum order. Inserting
        /// enum members inside that span changes which buffs tick.
        /// </summary>
        public bool IsLast
        {
            get
            {
                return Config.BuffType > BuffType.Begin_100 && Config.BuffType < BuffType.End_300;
            }
        }

        /// <summary>
        /// Returns m_IsRelease. It means the buff has been released and not yet finished; it does
        /// not mean the object is alive.
        /// </summary>
        public bool IsActive
        {
            get { return m_IsRelease; }
        }

        /// <summary>
        /// Handle types act as containers for their son. AddCounter always accepts them,
        /// RefreshSonBuff copies their values into the son, SetUnit and RefreshTask never apply
        /// their son directly, and RefreshTask skips their timer unless they are BindBuff or the
        /// time is custom.
        /// </summary>
        public bool IsHandleType
        {
            get
            {
                return Config.BuffType == BuffType.PeriodSelfBuff ||
                    (Config.BuffType >= BuffType.Begin_900 && Config.BuffType <= BuffType.End_999);
            }
        }

        /// <summary>
        /// True when the son is applied by other means: on dispose, on a full stack, or through a
        /// custom path. This keeps SetUnit and RefreshTask from applying the son themselves.
        /// </summary>
        public bool IsCustomAddSon
        {
            get
            {
                return Config.CustomSon || Other.QueryBoolean("DisposeAddChildBuff") ||
                Other.QueryBoolean("FullRefCountBuff");
            }
        }

        /// <summary>
        /// For abnormal types, DoCheckCore applies the holder's AbnormalDamageReduce and the
        /// source's ToAbnormalDamage. The Fire..Poison and SkillFire..SkillPoison checks are
        /// enum-order ranges, and Other's IsAbnormal flag adds any other type.
        /// </summary>
        public bool Abnormal
        {
            get
            {
                if (Config.BuffType == BuffType.AllReduce)
                {
                    return true;
                }
                if (Config.BuffType >= BuffType.Fire && Config.BuffType <= BuffType.Poison)
                {
                    return true;
                }
                if (Config.BuffType >= BuffType.SkillFire && Config.BuffType <= BuffType.SkillPoison)
                {
                    return true;
                }
                return Other.QueryBoolean("IsAbnormal");
            }
        }

        /// <summary>
        /// GetOnceCount reports the removal of all stacks for reusable buffs, rather than a single
        /// OnceCount.
        /// </summary>
        public bool IsReuse
        {
            get
            {
                return Multiple || MaxCount > 1 || IsHandleType;
            }
        }

        /// <summary>
        /// Gates the duration-refresh battle log in RefreshTask. The three listed types are always
        /// silent, and any buff can opt out with NoPrint.
        /// </summary>
        public bool PrintLog
        {
            get
            {
                if (Config.BuffType == BuffType.TwilightImprintDamage ||
                    Config.BuffType == BuffType.TwilightImprintBroken ||
                    Config.BuffType == BuffType.ElectricReturn)
                {
                    return false;
                }
                return !Other.QueryBoolean("NoPrint");
            }
        }

        /// <summary>
        /// A positive Config.Attr, cast to UnitAttr, wins. Otherwise four lasting types map to
        /// fixed attributes, and all other types give None.
        /// </summary>
        public UnitAttr BuffAttr
        {
            get
            {
                if (Config.Attr > 0)
                {
                    return (UnitAttr)Config.Attr;
                }
                switch (Config.BuffType)
                {
                    case BuffType.TwilightImprintBroken:
                    case BuffType.LastPoison:
                        return UnitAttr.Poison;
                    case BuffType.LastFrozen:
                        return UnitAttr.Frozen;
                    case BuffType.LastVoidFire:
                        return UnitAttr.Fire;
                    case BuffType.LastElectric:
                        return UnitAttr.Electric;
                }

                return UnitAttr.None;
            }
        }

        /// <summary>
        /// True when the buff type is a key in SpecialBuff.Shields or in
        /// SpecialBuff.SpecialShields.
        /// </summary>
        public bool ShieldBuff
        {
            get
            {
                return SpecialBuff.Shields.ContainsKey(Config.BuffType) || SpecialShieldBuff;
            }
        }

        public bool SpecialShieldBuff
        {
            get { return SpecialBuff.SpecialShields.ContainsKey(Config.BuffType); }
        }

        public bool VirtualHpBuff
        {
            get { return Config.BuffType == BuffType.CureVirtualHp; }
        }

        /// <summary>
        /// True for every type except Slow, including types that are not controls at all. It only
        /// carries meaning alongside a control test such as IsAllControl.
        /// </summary>
        public bool UnlimitedControl
        {
            get
            {
                switch (Config.BuffType)
                {
                    case BuffType.Slow:
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// These groups feed ReleaseBuff. IsAllControl publishes UnitAllControled. IsLimitControl
        /// (hard or strong) clears RB_Control buffs and publishes UnitLimitControled.
        /// StrongControl, which covers HitFly only, publishes UnitStrongControled. Slow and
        /// Blindness count as soft.
        /// </summary>
        public bool SoftControl
        {
            get
            {
                switch (Config.BuffType)
                {
                    case BuffType.Slow:
                    case BuffType.Blindness:
                        return true;
                }
                return false;
            }
        }

        public bool HartControl
        {
            get
            {
                switch (Config.BuffType)
                {
                    case BuffType.Dazy:
                    case BuffType.Frozen:
                    case BuffType.Imprison:
                    case BuffType.Slience:
                    case BuffType.Dread:
                    case BuffType.DazyAll:
                    case BuffType.CantAction:
                    case BuffType.StopSkill:
                    case BuffType.Chaos:
                    case BuffType.OffField:
                    case BuffType.Mutiny:
                        return true;
                }
                return false;
            }
        }

        public bool StrongControl
        {
            get
            {
                switch (Config.BuffType)
                {
                    case BuffType.HitFly:
                        return true;
                }
                return false;
            }
        }

        public bool IsControl
        {
            get { return SoftControl || HartControl; }
        }

        public bool IsLimitControl
        {
            get { return HartControl || StrongControl; }
        }

        public bool IsAllControl
        {
            get { return SoftControl || HartControl || StrongControl; }
        }

        /// <summary>
        /// Reads the shared YiChangList from BattleValueComponent and matches either the buff type
        /// number or Id truncated to int. Reading Id here can assign it lazily. A missing list
        /// gives false.
        /// </summary>
        public bool IsYiChang
        {
            get
            {
                HashSet<int> yichangList = ETModel.SingleComponent<BattleValueComponent>.Instance.YiChangList;
                if (yichangList == null)
                {
                    return false;
                }
                return yichangList.Contains((int)Config.BuffType) || yichangList.Contains((int)Id);
            }
        }

        public bool SlowDown
        {
            get { return Config.BuffType == BuffType.Slow; }
        }

        /// <summary>
        /// Both this property and MultiUpValue are enum-order range tests. Adding members inside
        /// PoisonCureReduce..DecToughnessArmor or PoisonDamageValue..BleedingDamageValue changes
        /// their results.
        /// </summary>
        public bool MultiValue
        {
            get
            {
                return Config.BuffType == BuffType.ToughnessBuff ||
                    (Config.BuffType >= BuffType.PoisonCureReduce && Config.BuffType <= BuffType.DecToughnessArmor);
            }
        }

        public bool MultiUpValue
        {
            get
            {
                return (Config.BuffType >= BuffType.PoisonDamageValue &&
                        Config.BuffType <= BuffType.BleedingDamageValue);
            }
        }

        /// <summary>
        /// Any type at or after CritAttDamage in enum order can crit. The Damage getter combines
        /// this with !IsLast.
        /// </summary>
        public bool CanCrit
        {
            get
            {
                return Config.BuffType >= BuffType.CritAttDamage;
            }
        }

        public bool IsCount
        {
            get
            {
                return Other.QueryBoolean("IsCount");
            }
        }

        public bool IsValue
        {
            get
            {
                return Other.QueryBoolean("IsValue");
            }
        }

        /// <summary>
        /// FinalSkillHurtPlus counts as a reduction only while Value is below 100.
        /// </summary>
        public bool IsReduce
        {
            get
            {
                switch (Config.BuffType)
                {
                    case BuffType.GodShield:
                    case BuffType.BlindShield:
                        return true;
                    case BuffType.FinalSkillHurtPlus:
                        return Value < 100;
                }

                return false;
            }
        }

        public bool IsReverse
        {
            get
            {
                switch (Config.BuffType)
                {
                    case BuffType.ReduceToughness:
                    case BuffType.ButtleLose:
                        return true;
                }
                return false;
            }
        }

        public bool KeepDead
        {
            get
            {
                return Config.BuffType == BuffType.TrialNoRelive || Config.BuffType == BuffType.CantRelive;
            }
        }

        public UnitType UnitType
        {
            get
            {
                return (UnitType)Other.QueryInt("UnitType");
            }
        }

        public bool IsUseCount
        {
            get
            {
                return Other.QueryBoolean("IsUseCount");
            }
        }

        public bool IsCustomMagic
        {
            get
            {
                return Config.CustomMagic || Other.QueryBoolean("LastCheckMagic") || Other.QueryBoolean("IsCustomMagic");
            }
        }

        /// <summary>
        /// Not a pure check. It runs CheckTrigger, which may stamp TriggerTime and consume a draw
        /// from FightRandom, so reading it changes later trigger outcomes.
        /// </summary>
        public bool IsTrigger
        {
            get
            {
                return CheckTrigger(TriggerType);
            }
        }

        /// <summary>
        /// A single-stack buff with no duration. For an IsLast buff, this makes ReleaseBuff run one
        /// DoCheck at once and keeps SetUnit from hooking the frame update.
        /// </summary>
        public bool IsOnce
        {
            get
            {
                return MaxCount == 1 && LastTime <= 0;
            }
        }

        #endregion

        /// <summary>
        /// Builds a fresh BuffData with new, not a pooled one. The parent is attached before Awake,
        /// and isPool only controls where the RefCounter comes from.
        /// </summary>
        public static BuffData Create(UnitBuffConfig config, ETModel.Component parent = null, bool isPool = true)
        {
            BuffData buffData = new BuffData();
            if (parent != null)
            {
                buffData.Parent = parent;
            }
            buffData.Awake(config, isPool);
            return buffData;
        }
        /// <summary>
        /// Per-tick driver for timed buffs, pooled per battle field; its two delegates are created
        /// once per instance, so rescheduling reuses them. In each cycle, Schedule registers one
        /// zero-delay FrameTimer callback and one cancel callback on the buff's Cancel token.
        /// OnTick removes the cancel callback, calls Step, then reschedules or releases. OnCancel
        /// removes the timer and releases. Both paths start by clearing the stored token and
        /// callback.
        /// </summary>
        internal sealed class AutoDiscardTask
        {
            /// <summary>
            /// Cap on pooled tasks per battle field; Release simply drops any task beyond it.
            /// </summary>
            const int PoolMax = 256;

            BuffData m_Buff;
            BaseBattleField m_Field;
            Fix64 m_CheckTime;
            Fix64 m_LastTime;
            bool m_IsDispose;
            bool m_IsLast;
            bool m_InPool;
            readonly Action m_TickAction;
            readonly Action m_CancelAction;
            ETModel.ETCancellationToken m_WaitToken;
            ETModel.IAction m_WaitCancel;
            long m_TimerId;

            /// <summary>
            /// Remaining IsLast ticks. AutoDiscard sets this value and Step decrements it.
            /// </summary>
            public int Count;

            AutoDiscardTask()
            {
                m_TickAction = OnTick;
                m_CancelAction = OnCancel;
            }

            /// <summary>
            /// Pops the most recently released task from the field's pool, or allocates one when
            /// the field or pool is missing or empty. It then overwrites every per-run field, so
            /// nothing from a previous buff carries over.
            /// </summary>
            public static AutoDiscardTask Take(BuffData buff, Fix64 checkTime, Fix64 lastTime, bool isDispose, bool isLast)
            {
                BaseBattleField field = buff.BattleField;
                List<AutoDiscardTask> pool = field == null ? null : field.AutoDiscardTaskPool;
                AutoDiscardTask task;
                if (pool != null && pool.Count > 0)
                {
                    int idx = pool.Count - 1;
                    task = pool[idx];
                    pool.RemoveAt(idx);
                }
                else
                {
                    task = new AutoDiscardTask();
                }
                task.m_InPool = false;
                task.m_Buff = buff;
                task.m_Field = field;
                task.m_CheckTime = checkTime;
                task.m_LastTime = lastTime;
                task.m_IsDispose = isDispose;
                task.m_IsLast = isLast;
                task.m_WaitToken = null;
                task.m_WaitCancel = null;
                task.m_TimerId = 0;
                task.Count = 0;
                return task;
            }

            /// <summary>
            /// Returns at once when m_InPool is set. References are cleared before pooling, so a
            /// released task no longer holds a buff or field. The task is not pooled when its field
            /// is gone or disposed, or when the pool already holds PoolMax entries. After Release,
            /// Step and Schedule must not be called until Take reinitialises the task.
            /// </summary>
            public void Release()
            {
                if (m_InPool) return;
                BaseBattleField field = m_Field;
                m_Buff = null;
                m_Field = null;
                m_WaitToken = null;
                m_WaitCancel = null;
                m_TimerId = 0;
                if (field == null || field.IsDisposed) return;
                List<AutoDiscardTask> pool = field.AutoDiscardTaskPool;
                if (pool == null)
                {
                    pool = new List<AutoDiscardTask>();
                    field.AutoDiscardTaskPool = pool;
                }
                if (pool.Count >= PoolMax) return;
                m_InPool = true;
                pool.Add(this);
            }

            /// <summary>
            /// Advances the buff's m_PassTime by 0.2 and reports whether to keep ticking. In IsLast
            /// mode a tick fires when m_PassTime reaches m_CheckTime: m_TaskTime drops by one
            /// interval, DoCheck runs and Count falls, and the run ends once Count plus the
            /// ExtTaskTime ticks is at most 0. Otherwise the run ends when m_PassTime reaches
            /// m_LastTime + ExtTaskTime, for example after about ten steps for 2. It also stops
            /// when DoCheck has disposed the buff.
            /// </summary>
            public bool Step()
            {
                BuffData buff = m_Buff;
                buff.m_PassTime += 0.2f;
                if (m_IsLast)
                {
                    if (buff.m_PassTime >= m_CheckTime)
                    {
                        buff.m_TaskTime -= m_CheckTime;
                        buff.m_PassTime = Fix64.zero;
                        buff.DoCheck();
                        Count--;
                        if (Count + (buff.ExtTaskTime / m_CheckTime).int_value <= 0)
                        {
                            buff.FinishAutoDiscard(m_IsDispose);
                            return false;
                        }
                    }
                }
                else if (buff.m_PassTime >= m_LastTime + buff.ExtTaskTime)
                {
                    buff.m_TaskTime = Fix64.zero;
                    buff.m_PassTime = Fix64.zero;
                    buff.FinishAutoDiscard(m_IsDispose);
                    return false;
                }
                return !buff.IsDisposed;
            }

            /// <summary>
            /// Requires buff.Cancel and a battle field with a FrameTimer. The timer id is kept so
            /// OnCancel can remove the pending callback. The cancel callback goes on the token
            /// captured at this moment.
            /// </summary>
            public void Schedule()
            {
                BuffData buff = m_Buff;
                var token = buff.Cancel.Token;
                m_TimerId = buff.BattleField.FrameTimer.Delay(0, m_TickAction);
                m_WaitToken = token;
                m_WaitCancel = ETModel.ActionWrapper.Create(m_CancelAction);
                token.Register(m_WaitCancel);
            }

            /// <summary>
            /// Unregisters the cancel callback first, so a later Cancel on that token cannot also
            /// release this task after it has fired. An exception is logged, and the task is then
            /// neither rescheduled nor released.
            /// </summary>
            void OnTick()
            {
                try
                {
                    var token = m_WaitToken;
                    var action = m_WaitCancel;
                    m_WaitToken = null;
                    m_WaitCancel = null;
                    token?.Remove(action, true);
                    if (Step())
                    {
                        Schedule();
                    }
                    else
                    {
                        Release();
                    }
                }
                catch (Exception e)
                {
                    ETModel.Log.Error(e);
                }
            }

            /// <summary>
            /// Runs when the buff's Cancel token is cancelled through CancelTask. The pending timer
            /// is removed so OnTick cannot run, and the task returns to the pool without
            /// FinishAutoDiscard, which leaves the buff itself in place.
            /// </summary>
            void OnCancel()
            {
                m_WaitToken = null;
                m_WaitCancel = null;
                m_Buff.BattleField?.FrameTimer?.Remove(m_TimerId);
                Release();
            }
        }

        /// <summary>
        /// Reassigns every config-derived field and per-use flag, and clamps negative config
        /// numbers to 0. BuffId and EffectId start as the config Id. When Other's Id, or failing
        /// that Config.Share, is positive, it becomes both Id and EffectId. Son and bind buffs are
        /// built at once through Create, which runs Awake on them in turn. Only a self-reference
        /// and a direct two-buff loop are rejected first; an error is logged and that son or bind
        /// stays unset.
        /// </summary>
        public void Awake(UnitBuffConfig buffConfig, bool isPool = true)
        {
            Config = buffConfig;
            Other = buffConfig.Other;
            EffectType = buffConfig.EffectType;
            TriggerType = buffConfig.MethodTriggerType;
            Multiple = buffConfig.Multiple;
            Prob = buffConfig.Prob > 0 ? buffConfig.Prob : Fix64.zero;
            Area = buffConfig.Area > 0 ? buffConfig.Area : Fix64.zero;
            DamagePercent = buffConfig.DamagePercent > 0 ? buffConfig.DamagePercent : Fix64.zero;
            Value = buffConfig.Value > 0 ? buffConfig.Value : Fix64.zero;
            LastTime = buffConfig.LastTime > 0 ? buffConfig.LastTime : Fix64.zero;
            CheckTime = buffConfig.CheckTime > 0 ? buffConfig.CheckTime : (Fix64)0;
            MaxCount = (buffConfig.MaxCount > 0) ? buffConfig.MaxCount : 0;
            m_OnceCount = buffConfig.OnceCount > 0 ? buffConfig.OnceCount : 0;
            DelayTime = buffConfig.DelayTime;
            // A Magic value equal to the configured marker string is stored as string.Empty; any
            // other value becomes the effect name.
            Effect = buffConfig.Magic == "无" ? string.Empty : buffConfig.Magic;
            EffectPlace = buffConfig.MagicPlace;
            EffectOffset = GlobalConstant.DefaultVector2;
            BuffId = Config.Id;
            EffectId = Config.Id;
            int id = Other.QueryFix64("Id").int_value;
            if (id == 0)
            {
                id = Config.Share;
            }
            if (id > 0)
            {
                Id = id;
                EffectId = id;
            }
            m_IsRelease = false;
            Damage = 0;
            DisposeAction = null;
            m_IsAddFrame = false;
            // Takes a new RefCounter from the pool on each Awake; OnDisposed disposes it and
            // clears the reference.
            RefCounter = ETModel.Pool<ETModel.RefCounter>.Take(isPool);

            // Other's SonRefId takes precedence over Config.SonBuff.
            int sonBuffId = Other.QueryInt("SonRefId", 0);
            if (sonBuffId == 0)
            {
                sonBuffId = Config.SonBuff;
            }
            if (sonBuffId == Config.Id)
            {
                ETModel.Log.Error($"{Config.Id} 配置子Buff错误，请校正！");
            }
            else if (sonBuffId > 0)
            {
                UnitBuffConfig sonBuffConfig = UnitBuffConfigCategory.Instance.Get(sonBuffId);
                if (sonBuffConfig == null)
                {
                    ETModel.Log.Error($"{Config.Id} 配置了不存在的子BuffID： {sonBuffId}，请检查！");
                }
                else if (sonBuffConfig.SonBuff == Config.Id)
                {
                    ETModel.Log.Error($"{sonBuffId} 子Buff配置的SonBuff是父Buff{Config.Id}, 套娃了，请检查！");
                }
                else
                {
                    SonBuffData = Create(sonBuffConfig, null, true);
                    SonBuffData.Parent = this;
                }
            }
            if (Config.BindBuff == Config.Id)
            {
                ETModel.Log.Error($"{Config.Id} 配置绑定Buff错误，请校正！");
            }
            else if (Config.BindBuff > 0)
            {
                UnitBuffConfig sonBuffConfig = UnitBuffConfigCategory.Instance.Get(Config.BindBuff);
                if (sonBuffConfig.BindBuff == Config.Id)
                {
                    ETModel.Log.Error($"{Config.BindBuff} 子Buff配置的BindBuff是父Buff{Config.Id}, 套娃了，请检查！");
                }
                else
                {
                    BindBuffData = Create(sonBuffConfig, null, true);
                    BindBuffData.Parent = this;
                }
            }

            // EnemyDie buffs listen for UnitDie messages scoped to this component. SetTriggerType
            // subscribes the same way when the trigger is changed later.
            if (TriggerType == MethodTriggerType.EnemyDie)
            {
                BattleMsgExtend.Subscribe<long>(this, "UnitDie", OnEnemyDie);
            }
        }

        /// <summary>
        /// Teardown runs in dependency order. Right after base.OnDisposed, the auto-discard task is
        /// cancelled and the frame hook removed, so no tick runs on a half-cleared buff. Next, the
        /// holder's effect flag is cleared and the buff is detached from its UnitBuffComponent.
        /// Son, bind and DisposeList buffs are then resolved while Unit and FromUnit are still set.
        /// Only after DisposeAction are the unit references and per-use counters cleared, so these
        /// steps must keep that order.
        /// </summary>
        protected override void OnDisposed()
        {
            base.OnDisposed();
            CancelTask();
            if (BattleField != null && m_IsAddFrame)
            {
                BattleField.FrameTimer.BattleFrameUpdate -= OnBattleUpdate;
            }
            Unit?.UnitData?.SetEffectType(EffectType, false);
            if (Parent != null && Unit != null)
            {
                GetParent<UnitBuffComponent>()?.RemoveBuffEx(this, false);
            }
            if (SonBuffData != null)
            {
                // FullRefCountBuff without FullRefCountDispose, or a BindBuff type, removes the
                // son's applied copy from the holder by Id. DisposeAddChildBuff instead applies
                // the son to the holder as this buff ends. Either way, the son instance owned here
                // is then disposed.
                if ((Other.QueryBoolean("FullRefCountBuff") && !Other.QueryBoolean("FullRefCountDispose")) || (Config != null && Config.BuffType == BuffType.BindBuff))
                {
                    GetParent<UnitBuffComponent>()?.RemoveBuff(SonBuffData.Id);
                }
                else if (Other.QueryBoolean("DisposeAddChildBuff"))
                {
                    ETModel.SingleComponent<BuffHelper>.Instance.AddBuff(SonBuffData,
                        Unit, FromUnit, SonBuffData.Other?.QueryBoolean("IgnoreDead") ?? false);
                }
                SonBuffData.Dispose();
                SonBuffData = null;
            }
            if (BindBuffData != null)
            {
                // BindDispose removes the applied bind buff by Id; the owned bind instance is
                // disposed in every case.
                if (Config != null && Config.Other.QueryBoolean("BindDispose"))
                {
                    GetParent<UnitBuffComponent>()?.RemoveBuff(BindBuffData.Id);
                }
                BindBuffData.Dispose();
                BindBuffData = null;
            }
            List<int> disposeList = Other.QueryIntList("DisposeList");
            if (disposeList != null)
            {
                for (int i = 0; i < disposeList.Count; i++)
                {
                    GetParent<UnitBuffComponent>()?.RemoveBuff(disposeList[i]);
                }
            }
            // Stores TriggerTime in the holder's BattleData under a key built from Id. InitValue
            // reads it back, so a trigger interval carries over when a buff with the same Id is
            // applied again.
            bool recordTrigger = Other.QueryBoolean("IsRecordTrigger");
            if (recordTrigger)
            {
                string str = ETModel.SingleComponent<BattleValueComponent>.Instance.Long2Str(Id);
                Unit?.BattleData?.SetOther(str, TriggerTime);
            }
            if (DisposeAction != null)
            {
                DisposeAction();
                DisposeAction = null;
            }
            Unit = null;
            FromUnit = null;
            TargetUnit = null;
            LastPropertyValue = null;
            m_IsRelease = false;
            TriggerTime = Fix64.zero;
            SkillRefCount = 0;
            LastValue = 0;
            LastIntValue = 0;
            LastFixValue = Fix64.zero;
            LastLongValue = 0;
            ExtTaskTime = Fix64.zero;
            FromSkillRelease = 0;
            FromSkillID = 0;
            ((ETModel.Pool<ETModel.RefCounter>)RefCounter)?.Dispose();
            RefCounter = null;
            m_CustomSon = false;
            m_ThirdCustomSon = false;
        }

        /// <summary>
        /// Ignored until SetUnit gives the buff a holder. Only deaths in the other RealCamp count.
        /// The event goes to the holder's BuffComponent as an EnemyDie release with the dead unit
        /// as target, rather than releasing only this buff.
        /// </summary>
        void OnEnemyDie(long id)
        {
            if (Unit != null)
            {
                SubUnit unit = BattleField.GetUnit(id);
                if (unit != null && Unit.RealCamp != unit.RealCamp)
                {
                    Unit.BuffComponent.ReleaseBuff(MethodTriggerType.EnemyDie, unit, 0);
                }
            }
        }

        public void SetTriggerType(MethodTriggerType triggerType)
        {
            TriggerType = triggerType;
            if (TriggerType == MethodTriggerType.EnemyDie)
            {
                BattleMsgExtend.Subscribe<long>(this, "UnitDie", OnEnemyDie);
            }
        }
        #region 频繁调用状态触发
        /// <summary>
        /// Fixed time of the last trigger that passed an active interval; 0 means none yet.
        /// CheckTrigger compares against it, and IsRecordTrigger persists it.
        /// </summary>
        public Fix64 TriggerTime;
        public int SkillRefCount;
        /// <summary>
        /// RefreshTask creates a new one each time it restarts the timer; cancelling it through
        /// CancelTask stops the running AutoDiscardTask.
        /// </summary>
        public BattleCancellationTokenSource Cancel;
        /// <summary>
        /// True only while OnBattleUpdate is attached to BattleFrameUpdate, so OnDisposed detaches
        /// only what SetUnit attached.
        /// </summary>
        bool m_IsAddFrame;
        #endregion

        #region 触发Buff相关

        /// <summary>
        /// 添加子BuffID
        /// </summary>
        public void AddSonBuff(BuffData sonBuff, bool isCustom = false, bool thirtCustomSon = false)
        {
            // Any previous son is disposed before the new one is adopted and parented here.
            // isCustom on its own stops RefreshSonBuff; both flags together make IsCustomSon true.
            if (sonBuff == null)
            {
                return;
            }
            if (SonBuffData != null)
            {
                SonBuffData.Dispose();
                SonBuffData = null;
            }
            SonBuffData = sonBuff;
            SonBuffData.Parent = this;
            m_CustomSon = isCustom;
            m_ThirdCustomSon = thirtCustomSon;
        }

        public void ResetSonBuff()
        {
            // Drops the reference without disposing it, so OnDisposed no longer removes,
            // re-applies or disposes that son. Its lifetime then rests with whatever else holds
            // it.
            SonBuffData = null;
        }

        /// <summary>
        /// 激活Buff 添加Buff操作开始，然后才调用Aweak进来才可以用这个
        /// </summary>
        public bool ActiveBuff(bool isNewAdd = false)
        {
            bool result = ActiveBuffCore(isNewAdd);
            return result;
        }

        bool ActiveBuffCore(bool isNewAdd = false)
        {
            // Publishes RefreshBattleBuff for buffs with an icon and AddShowTip, once the holder
            // has UnitData.
            if (Config.Icon > 0 && Other.QueryBoolean("AddShowTip") && Unit != null && Unit.UnitData != null)
            {
                BattleField.MsgManager.Publish("RefreshBattleBuff", Id, Unit.Id, true);
            }
            // Tries the triggers in a fixed order. ReleaseBuff returns false unless the given
            // trigger equals TriggerType, so only an attempt that matches the configured trigger
            // can succeed. Active goes first and is the only attempt passed isNewAdd.
            bool result = ReleaseBuff(MethodTriggerType.Active, TargetUnit, 0, isNewAdd);
            // ChgAtkTarget retries against the holder's current enemy, and its result replaces the
            // earlier one.
            if (TriggerType == MethodTriggerType.ChgAtkTarget && Unit != null)
            {
                long enemyId = BattleField.FightComponent.GetEnemyUnitId(Unit.Id);
                SubUnit target = BattleField.BattleUnit.Get(enemyId);
                if (target != null)
                {
                    result = ReleaseBuff(TriggerType, target, 0);
                }
            }
            // A Dead buff fires at once when the holder is already dead. Unit must be non-null
            // here when TriggerType is Dead and the earlier attempts failed.
            if (!result && TriggerType == MethodTriggerType.Dead && Unit.IsDie)
            {
                result = ReleaseBuff(TriggerType, null);
            }
            if (!result)
            {
                result = ReleaseBuff(MethodTriggerType.ChangeHp, TargetUnit);
                if (!result)
                {
                    result = ReleaseBuff(MethodTriggerType.SummonerChgHp, TargetUnit);
                }
            }
            // StartActive forces a release with the configured trigger and no target, which makes
            // ReleaseBuff store a Damage of 0.
            if (!result && Other.QueryBoolean("StartActive"))
            {
                result = ReleaseBuff(TriggerType, null);
            }

            // On success, the bind buff is released and, for BindBuff types, the son is applied to
            // the holder.
            if (result)
            {
                ReleaseBindBuff(MethodTriggerType.Active, TargetUnit);
                if (Config.BuffType == BuffType.BindBuff && SonBuffData != null)
                {
                    ETModel.SingleComponent<BuffHelper>.Instance.AddBuff(SonBuffData, Unit, FromUnit, false);
                }
            }

            // ReleaseBuff skips its own RefreshTask when AutoDiscardTime is set, so this call
            // starts that custom timer. When either key is set, a failed release still shows the
            // effect; AutoDisposeCount does nothing else here.
            Fix64 autoTime = Other.QueryFix64("AutoDiscardTime");
            int count = Other.QueryInt("AutoDisposeCount");
            if (autoTime > 0 || count > 0)
            {
                if (!result)
                {
                    GetParent<UnitBuffComponent>()?.ShowEffect(true, this);
                }
                if (autoTime > 0)
                {
                    RefreshTask(autoTime);
                }
            }
            return result;
        }

        void OnBattleUpdate()
        {
            OnBattleUpdateCore();
        }

        /// <summary>
        /// Frame-update path for IsLast buffs without a duration; RefreshTime limits DoCheck to
        /// once per CheckTime.
        /// </summary>
        void OnBattleUpdateCore()
        {
            if (RefreshTime())
            {
                DoCheck();
            }
        }

        void DoCheck()
        {
            DoCheckCore();
        }

        /// <summary>
        /// The holder must be set, and ticks are skipped while the holder is dead or the field is
        /// not in battle. Types below Heal in enum order deal damage; all other types heal or run a
        /// periodic action.
        /// </summary>
        void DoCheckCore()
        {
            if (Unit.IsDie || !BattleField.InBattle)
            {
                return;
            }
            #region 删除效果
            if ((int)Config.BuffType < (int)BuffType.Heal)
            {
                // A damage tick needs a stored Damage and a target. atkNum multiplies the damage
                // by the current stack count (at least 1), but only for buffs capped above one
                // stack.
                if (Damage == 0 || TargetUnit == null)
                {
                    return;
                }
                int atkNum = 1;
                if (MaxCount > 1)
                {
                    atkNum = Mathf.Max(1, RefCounter.RefCount);
                }
                switch (Config.BuffType)
                {
                    // 上限流血伤害
                    case BuffType.LastPercent:
                        {
                            // Caps the tick with Upper, which ReleaseBuff sets from
                            // AccumulateAtkLimit. When AccumulateAtkLimit is present the cap
                            // applies to the running total: with Upper 500, LastIntValue 400 and a
                            // tick of 300, only 100 is dealt, and later ticks pass 0. Without that
                            // key, each tick is simply capped at 500.
                            int buffDamage = Damage * atkNum;
                            Fix64 upper = Other.QueryFix64("Upper");
                            int upvalue = upper.int_value;
                            if (upvalue > 0)
                            {
                                if (Other.ContainsKey("AccumulateAtkLimit"))
                                {
                                    if (LastIntValue + buffDamage > upvalue)
                                    {
                                        buffDamage = upvalue - LastIntValue;
                                    }
                                }
                                else if (buffDamage > upvalue)
                                {
                                    buffDamage = upvalue;
                                }
                            }
                            int costHp = Unit.DamageEx(buffDamage, false, TargetUnit.Id, 50, 0, this);
                            LastIntValue += buffDamage;
                        }
                        break;
                    case BuffType.LastVoidFire:
                        {
                            // A VoidFire buff on the holder amplifies this tick when HpPercent is
                            // below its Value / 100. With Value 30 and DamagePercent 50, the tick
                            // is multiplied by 1.5 while HpPercent is under 0.3. If the tick kills
                            // the holder, the target releases the KillSkill skill at the holder's
                            // position.
                            Fix64 fbuffDamage = Damage * atkNum;
                            BuffData fireBuff = Unit.BuffComponent.GetBuff(BuffType.VoidFire);
                            if (fireBuff != null)
                            {
                                if (Unit.HpPercent < fireBuff.Value / 100)
                                {
                                    fbuffDamage *= 1 + fireBuff.DamagePercent / 100f;
                                }
                            }
                            int cost = Unit.Damage(fbuffDamage.int_value, false, TargetUnit.Id, 50, 0, this);
                            if (cost > 0)
                            {
                                if (Unit.IsDie)
                                {
                                    int skill = Other.QueryFix64("KillSkill").int_value;
                                    if (skill > 0 && TargetUnit != null && TargetUnit.SkillComponent != null)
                                    {
                                        TargetUnit.SkillComponent.ReleaseSkill(skill, Unit.Position);
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        {
                            // When BuffHelper.Invoke returns true, that helper has handled this
                            // type and the tick ends here.
                            if (Other.QueryBoolean("LastCheckMagic"))
                            {
                                GetParent<UnitBuffComponent>()?.ShowEffect(true, this);
                            }
                            if (ETModel.SingleComponent<BuffHelper>.Instance.Invoke(Config.BuffType, this, true))
                            {
                                return;
                            }
                            // Every bonus in this chain multiplies. DeepDamage raises damage when
                            // HpPercent is at or below DeepDamage / 100, and type bonuses add to a
                            // rate that starts at 1. Abnormal types are scaled by 1 -
                            // AbnormalDamageReduce + ToAbnormalDamage, with MinDamagePercent as
                            // the floor. Example: 200 x 2 stacks = 400; DeepDamageValue 50 gives
                            // 600; a LastFire bonus of 0.2 gives 720; an abnormal rate of 0.8
                            // gives 576 before CheckDamage.
                            Fix64 buffDamage = Damage * atkNum;
                            Fix64 deep = Other.QueryFix64("DeepDamage") / 100;
                            if (deep > Fix64.zero && Unit.HpPercent <= deep)
                            {
                                buffDamage *= 1 + Other.QueryFix64("DeepDamageValue") / 100;
                            }
                            Fix64 rate = Fix64.one;
                            switch (Config.BuffType)
                            {
                                case BuffType.LastFire:
                                    rate += Unit.UnitData.GetBuffValue((int)BuffType.AddLastFireDamage);
                                    break;
                                case BuffType.Bleeding:
                                    rate += Unit.UnitData.GetBuffValue((int)BuffType.AddLastBleedDamage);
                                    break;
                            }
                            buffDamage *= rate;
                            if (Abnormal)
                            {
                                rate = Fix64.one - Unit.UnitData.AbnormalDamageReduce;
                                if (FromUnit?.UnitData != null)
                                {
                                    rate += FromUnit.UnitData.ToAbnormalDamage;
                                }
                                if (rate < CommonConfig.MinDamagePercent)
                                {
                                    rate = CommonConfig.MinDamagePercent;
                                }
                                buffDamage *= rate;
                            }
                            int costHp = ETModel.SingleComponent<BuffHelper>.Instance.CheckDamage(this, Unit, buffDamage.int_value);
                            int ret = Unit.Damage(costHp, false, TargetUnit.Id, 50, 0, this);
                        }
                        break;
                }
            }
            #endregion
            #region 持续产生治疗效果
            else
            {
                switch (Config.BuffType)
                {
                    case BuffType.Cure:
                    case BuffType.ShieldCure:
                    case BuffType.CureValue:
                        // ShieldCure heals only while shield remains. CureValue heals the stored
                        // Damage. The others heal Value percent of the source's MaxHp when
                        // DamagePercent is positive, else of the holder's, so MaxHp 5000 and Value
                        // 4 heal 200. A missing source yields 0.
                        if (Config.BuffType != BuffType.ShieldCure || Unit.UnitData.Shield.TotalRemainShield > 0)
                        {
                            if (Unit.LifeComponent is UnitLifeComponent unitLife)
                            {
                                int hp;
                                if (Config.BuffType == BuffType.CureValue)
                                {
                                    hp = Damage;
                                }
                                else
                                {
                                    if (DamagePercent > 0)
                                    {
                                        hp = FromUnit?.MaxHp ?? 0;
                                    }
                                    else
                                    {
                                        hp = Unit.MaxHp;
                                    }
                                    Fix64 result = hp / 100f * Value;
                                    hp = result.int_value;
                                }
                                int val = unitLife.DoCure(hp, FromUnit, E_HPChangeReason.None, false, GetSkillKind(), -1, this);
                                // Logs when the buff is timed or something was healed. Without a
                                // BattleField, the log goes through the parent component's field.
                                if (GlobalConstant.PrintBattleLog)
                                {
                                    if (LastTime > 0 || val > 0)
                                    {
                                        if (BattleField != null)
                                        {
                                            BattleField.BattleInfo.AddLog($"[{ETModel.SingleComponent<UnitHelper>.Instance.GetUnitFullName(Unit.UnitData.UnitId)}] [{Config.BuffType}] 回血[{hp}], 实际变化[{val}] {Value}%", Unit.IsEnemy, true);
                                        }
                                        else
                                        {
                                            var ubc = Parent as UnitBuffComponent;
                                            LogicUnit LogicUnit = unitLife.Parent as LogicUnit;
                                            SubUnit subUnit = LogicUnit?.Unit as SubUnit;
                                            if (subUnit != null && ubc != null)
                                            {
                                                ubc.BattleField.BattleInfo.AddLog($"[{ETModel.SingleComponent<UnitHelper>.Instance.GetUnitFullName(subUnit.UnitData.UnitId)}]血量变化[{hp}], 实际变化[{val}] {Value}%", subUnit.IsEnemy, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case BuffType.PeriodSelfBuff:
                        // Applies the son on every tick. With AccumulateCount set, LastIntValue
                        // counts ticks and the buff disposes itself on reaching the limit, so 3
                        // ends it on the third tick. It then returns so nothing touches the
                        // disposed buff.
                        ETModel.SingleComponent<BuffHelper>.Instance.AddBuff(SonBuffData, Unit, FromUnit, false);
                        Fix64 count = Other.QueryFix64("AccumulateCount");
                        int maxcount = count.int_value;
                        if (maxcount > 0)
                        {
                            LastIntValue++;
                            if (LastIntValue >= maxcount)
                            {
                                Dispose();
                                return;
                            }
                        }
                        break;
                    case BuffType.LastAtkPercent:
                        // IsFromUnit credits the heal to the source; otherwise the holder credits
                        // itself.
                        if (Other.QueryBoolean("IsFromUnit"))
                        {
                            Unit.LifeComponent?.DoCure(Damage, FromUnit, E_HPChangeReason.None, false, GetSkillKind(), -1, this);
                        }
                        else
                        {
                            Unit.LifeComponent?.DoCure(Damage, Unit, E_HPChangeReason.None, false, GetSkillKind(), -1, this);
                        }
                        break;
                    default:
                        ETModel.SingleComponent<BuffHelper>.Instance.Invoke(Config.BuffType, this, true);
                        break;
                }
            }
            #endregion
        }

        /// <summary>
        /// Binds the buff to a holder, which must not be null; the second argument becomes both
        /// FromUnit and TargetUnit. Order matters: SetBattle and OnInit run before Id is assigned,
        /// Id is set before InitValue reads the IsRecordTrigger key, and the timers are zeroed
        /// before the frame hook is attached. Each call adds the source's Null_455 bonus to
        /// MaxCount again, since only Awake resets it. Untimed plain buffs apply their son here;
        /// timed ones do so in RefreshTask.
        /// </summary>
        public void SetUnit(SubUnit unit, SubUnit targetUnit, long id = 0)
        {
            Unit = unit;
            FromUnit = targetUnit;
            FromUnitDieCount = targetUnit != null ? targetUnit.DieCount : 0;
            TargetUnit = targetUnit;
            SetBattle(unit.BattleField);
            OnInit();
            Id = id == 0 ? InstanceId : id;
            BattleType = Unit.BattleType;
            if (FromUnit != null && FromUnit.UnitData != null)
            {
                MaxCount += FromUnit.UnitData.GetBuffIntValue((int)BuffType.Null_455);
            }
            InitValue();
            RefreshSonBuff(this);
            m_PassTime = Fix64.zero;
            m_TaskTime = Fix64.zero;
            if (IsLast && !IsOnce && BattleType != BattleType.None && LastTime <= Fix64.zero)
            {
                m_IsAddFrame = true;
                BattleField.FrameTimer.BattleFrameUpdate += OnBattleUpdate;
            }
            if (SonBuffData != null && !IsHandleType && !IsCustomAddSon && LastTime <= Fix64.zero)
            {
                ETModel.SingleComponent<BuffHelper>.Instance.AddBuff(SonBuffData, Unit, FromUnit, false);
            }
        }

        /// <summary>
        /// While the buff is active, advances m_PassTime by 0.2 per frame update. It returns true
        /// and resets the counter once a full CheckTime has passed, using 1 when CheckTime is
        /// unset. With CheckTime 1, a check runs about every fifth update.
        /// </summary>
        bool RefreshTime()
        {
            if (Unit == null || !m_IsRelease)
            {
                return false;
            }
            m_PassTime += 0.2f;
            Fix64 time = CheckTime;
            if (time == Fix64.zero)
            {
                time = Fix64.one;
            }
            if (m_PassTime >= time)
            {
                m_PassTime = Fix64.zero;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The interval comes from Other's TriggerInteval, else from the config, and is ignored for
        /// ChangeHp and ChangeLife. Inside the interval since TriggerTime the trigger is refused:
        /// with an interval of 5 and a last trigger at 10, it is refused at 13 and accepted at 15,
        /// which stamps TriggerTime to 15. The probability roll is skipped only for a new add whose
        /// TriggerType is None. Without a field or FrameTimer it always fails.
        /// </summary>
        public bool CheckTrigger(MethodTriggerType triggerType, bool isNewAdd = false)
        {
            bool can = true;
            if (BattleField == null || BattleField.FrameTimer == null)
            {
                return false;
            }
            Fix64 trggerInterval = Other.QueryFix64("TriggerInteval");
            if (trggerInterval == Fix64.zero)
            {
                trggerInterval = Config.TriggerInteval;
            }
            if (trggerInterval > Fix64.zero)
            {
                if (triggerType == MethodTriggerType.ChangeHp || triggerType == MethodTriggerType.ChangeLife)
                {
                    trggerInterval = Fix64.zero;
                }
            }
            if (trggerInterval > Fix64.zero)
            {
                if (TriggerTime > Fix64.zero && (BattleField.FrameTimer.FixedTime - TriggerTime) < trggerInterval)
                {
                    can = false;
                }
            }
            if (can)
            {
                if ((!isNewAdd || TriggerType != MethodTriggerType.None))
                {
                    can = CheckProp();
                }
            }

            if (trggerInterval > Fix64.zero && can)
            {
                TriggerTime = BattleField.FrameTimer.FixedTime;
            }

            return can;
        }

        /// <summary>
        /// Returns true straight away when Prob is 0 or less; otherwise a missing FightRandom
        /// counts as failure.
        /// </summary>
        public bool CheckProp()
        {
            if (Prob > 0)
            {
                // 概率型
                if (BattleField?.BattleInfo?.FightRandom == null)
                {
                    return false;
                }
                Fix64 rand = BattleField.BattleInfo.FightRandom.Next(0, 10000);
                if (rand >= Prob)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces config values with attributes of TargetUnit, the source set in SetUnit,
        /// wherever the matching UB id is nonzero. It then restores the TriggerTime that OnDisposed
        /// saved under this Id.
        /// </summary>
        void InitValue()
        {
            SubUnit targetUnit = TargetUnit;
            if (targetUnit != null)
            {
                Prob = GetUBValue(targetUnit, Config.PropUB, Prob);
                Area = GetUBValue(targetUnit, Config.AreaUB, Area);
                DamagePercent = GetUBValue(targetUnit, Config.DamagePercentUB, DamagePercent);
                Value = GetUBValue(targetUnit, Config.ValueUB, Value);
                LastTime = GetUBValue(targetUnit, Config.LastTimeUB, LastTime);
            }
            bool recordTrigger = Other.QueryBoolean("IsRecordTrigger");
            if (recordTrigger)
            {
                string str = ETModel.SingleComponent<BattleValueComponent>.Instance.Long2Str(Id);
                TriggerTime = Unit.UnitData.BattleData.QueryFix64(str);
            }
        }

        /// <summary>
        /// A ub of 0 keeps the configured value. Ids below 50 are read as integers through GetLong
        /// and cast to int; larger ids are read through GetDouble.
        /// </summary>
        Fix64 GetUBValue(SubUnit fromUnit, int ub, Fix64 value)
        {
            if (ub == 0)
            {
                return value;
            }
            if (ub < 50)
            {
                return Fix64.New((int)fromUnit.UnitData.GetLong((UnitAttribute)ub));
            }
            return fromUnit.UnitData.GetDouble((UnitAttribute)ub);
        }

        /// <summary>
        /// For handle types, pushes the parent's positive values into the son, except LastTime on
        /// BindBuff; custom sons are left alone. When the son's config has HandleExtend, the son
        /// shares the parent's Other and the same values from buffData go one level further down. A
        /// chain of HandleExtend sons therefore all receive the top buff's values.
        /// </summary>
        void RefreshSonBuff(BuffData buffData)
        {
            BuffData sonBuff = SonBuffData;
            if (sonBuff == null || m_CustomSon)
            {
                return;
            }
            if (buffData.IsHandleType)
            {
                if (buffData.DamagePercent > 0)
                {
                    sonBuff.DamagePercent = buffData.DamagePercent;
                }
                if (buffData.Value > 0)
                {
                    sonBuff.Value = buffData.Value;
                }
                if (buffData.LastTime > 0 && buffData.Config.BuffType != BuffType.BindBuff)
                {
                    sonBuff.LastTime = buffData.LastTime;
                }
                if (buffData.MaxCount > 0)
                {
                    sonBuff.MaxCount = buffData.MaxCount;
                }
                if (buffData.Multiple)
                {
                    sonBuff.Multiple = buffData.Multiple;
                }
            }
            // 扩展参数处理
            if (sonBuff.Config.Other.QueryBoolean("HandleExtend"))
            {
                sonBuff.Other = buffData.Other;
                sonBuff.RefreshSonBuff(buffData);
            }
        }

        /// <summary>
        /// Deep copy that keeps Id, but not unit links, Damage or counters. Create rebuilds the son
        /// and bind from config. A custom son is then replaced by a CopyFull of the original that
        /// carries only the first custom flag, so the clone's IsCustomSon is false. A regular son
        /// and the bind chain are overwritten field by field.
        /// </summary>
        public BuffData CopyFull()
        {
            BuffData cloneBuffData = Create(Config);
            cloneBuffData.Copy(this);
            cloneBuffData.Id = Id;
            if (SonBuffData != null && IsCustomSon)
            {
                cloneBuffData.AddSonBuff(SonBuffData.CopyFull(), true);
            }
            else if (SonBuffData != null)
            {
                cloneBuffData.CopySonBuff(SonBuffData);
            }
            if (BindBuffData != null)
            {
                cloneBuffData.CopyBindBuff(BindBuffData);
            }
            return cloneBuffData;
        }

        /// <summary>
        /// Copies the runtime tuning values, but not Config, the units, Damage or RefCounter; Other
        /// is shared, not duplicated. After copying, Other's SonId renames the existing son and
        /// Other's EffectType overrides the effect type.
        /// </summary>
        public void Copy(BuffData buffData)
        {
            BattleField = buffData.BattleField;
            TriggerType = buffData.TriggerType;
            Prob = buffData.Prob;
            Area = buffData.Area;
            DamagePercent = buffData.DamagePercent;
            Value = buffData.Value;
            LastTime = buffData.LastTime;
            CheckTime = buffData.CheckTime;
            OnceCount = buffData.OnceCount;
            DelayTime = buffData.DelayTime;
            Other = buffData.Other;
            MaxCount = buffData.MaxCount;
            Multiple = buffData.Multiple;
            Effect = buffData.Effect;
            EffectPlace = buffData.EffectPlace;
            EffectOffset = buffData.EffectOffset;
            EffectId = buffData.EffectId;
            FromSkillRelease = buffData.FromSkillRelease;
            FromSkillID = buffData.FromSkillID;
            if (SonBuffData != null)
            {
                int id = Other.QueryFix64("SonId").int_value;
                if (id > 0)
                {
                    SonBuffData.Id = id;
                }
            }
            if (Other.ContainsKey("EffectType"))
            {
                EffectType = (EffectType)Other.QueryFix64("EffectType").int_value;
            }
        }

        /// <summary>
        /// Mirrors the source's son chain recursively. It reuses an existing son object or creates
        /// one from the source's config, and disposes its own son where the source has none.
        /// </summary>
        public void CopySonBuff(BuffData sonBuff)
        {
            if (sonBuff == null)
            {
                if (SonBuffData != null)
                {
                    SonBuffData.Dispose();
                    SonBuffData = null;
                }
                return;
            }
            if (SonBuffData == null)
            {
                SonBuffData = Create(sonBuff.Config);
                SonBuffData.Parent = this;
            }
            SonBuffData.Copy(sonBuff);
            SonBuffData.CopySonBuff(sonBuff.SonBuffData);
        }

        public void CopyBindBuff(BuffData bindBuff)
        {
            if (bindBuff == null)
            {
                if (BindBuffData != null)
                {
                    BindBuffData.Dispose();
                    BindBuffData = null;
                }
                return;
            }
            if (BindBuffData == null)
            {
                BindBuffData = Create(bindBuff.Config);
                BindBuffData.Parent = this;
            }
            BindBuffData.Copy(bindBuff);
            BindBuffData.CopyBindBuff(bindBuff.BindBuffData);
        }

        /// <summary>
        /// Starts the auto-discard run. The buff is disposed at the end when the run is custom, or
        /// when the trigger is None, Dying or BeforeDead, unless NoAutoDispose is set. For IsLast
        /// buffs the tick count is floor(lastTime / checkTime), for example 3 for 3.5 and 1. When
        /// m_PassTime is zero, one check runs now and is counted. If ticks remain, the first Step
        /// runs synchronously; otherwise the buff finishes at once.
        /// </summary>
        void AutoDiscard(Fix64 checkTime, Fix64 lastTime, bool isCustom)
        {
            try
            {
                bool dispose = isCustom || TriggerType is MethodTriggerType.None or MethodTriggerType.Dying or MethodTriggerType.BeforeDead;
                dispose = dispose && !Other.QueryBoolean("NoAutoDispose");
                m_TaskTime = lastTime;
                var task = AutoDiscardTask.Take(this, checkTime, lastTime, dispose, IsLast);
                if (IsLast)
                {
                    // 先处理一次，匆了第一轮的间隔
                    int count = Fix64.Floor(lastTime / checkTime).int_value;
                    if (m_PassTime == Fix64.zero)
                    {
                        m_TaskTime -= checkTime;
                        DoCheck();
                        count--;
                    }
                    // DoCheck can dispose the buff (PeriodSelfBuff, for example), in which case
                    // the task is returned unused.
                    if (IsDisposed)
                    {
                        task.Release();
                        return;
                    }
                    task.Count = count;
                    if ((count + (ExtTaskTime / checkTime).int_value) > 0)
                    {
                        if (task.Step())
                        {
                            task.Schedule();
                        }
                        else
                        {
                            task.Release();
                        }
                        return;
                    }
                }
                else
                {
                    // Timed, non-periodic buffs measure their duration from zero.
                    m_PassTime = Fix64.zero;
                    if (task.Step())
                    {
                        task.Schedule();
                    }
                    else
                    {
                        task.Release();
                    }
                    return;
                }
                // Only IsLast buffs with no ticks left reach this point.
                task.Release();
                FinishAutoDiscard(dispose);
            }
            catch (Exception e)
            {
                ETModel.Log.Error(e);
            }
        }

        /// <summary>
        /// Nothing happens on an already disposed buff. Without disposal, the buff is deactivated
        /// but stays attached: m_IsRelease clears, its effect is removed and its stacks are reset,
        /// so a later trigger can release it again.
        /// </summary>
        void FinishAutoDiscard(bool isDispose)
        {
            if (IsDisposed)
            {
                return;
            }
            if (!isDispose && Parent != null && Unit != null)
            {
                m_IsRelease = false;
                GetParent<UnitBuffComponent>()?.RemoveBuffEffect(this);
                RefCounter.Reset();
            }
            if (isDispose)
            {
                Dispose();
            }
        }

        /// <summary>
        /// With a live Cancel, cancelling it makes the pending AutoDiscardTask run OnCancel, and
        /// the source is dropped while the time counters are left untouched. Without one, the
        /// counters are zeroed.
        /// </summary>
        public void CancelTask()
        {
            if (Cancel != null)
            {
                Cancel.Cancel();
                Cancel = null;
            }
            else
            {
                m_PassTime = Fix64.zero;
                m_TaskTime = Fix64.zero;
            }
        }

        /// <summary>
        /// Passing true uses Other's AutoDiscardTime as a custom duration; passing false falls back
        /// to LastTime.
        /// </summary>
        public void RefreshTask(bool isCustom = false)
        {
            Fix64 autoTime = isCustom ? Other.QueryFix64("AutoDiscardTime") : Fix64.zero;
            RefreshTask(autoTime);
        }

        /// <summary>
        /// Handle types only refresh their timer when they are BindBuff or the time is custom. Type
        /// bonuses lengthen the duration, so a Dazy of 2 with AddDazyTime 0.5 becomes 3. The source
        /// can then rewrite it by handling the CalBuffLastTime trigger through its BattleData
        /// BuffLastTime entry. The timer restarts only when the new duration exceeds the time left
        /// (m_TaskTime - m_PassTime): 1.5 left with a new 3 restarts it, while 4 left keeps the
        /// current run.
        /// </summary>
        public void RefreshTask(Fix64 customTime)
        {
            Fix64 lastTime;
            bool isCustom = customTime > Fix64.zero;
            if (isCustom)
            {
                lastTime = customTime;
            }
            else
            {
                lastTime = LastTime;
            }
            if (lastTime > Fix64.zero)
            {
                if (Config.BuffType == BuffType.BindBuff || isCustom || !IsHandleType)
                {
                    Fix64 checkTime = CheckTime;
                    if (checkTime <= Fix64.zero)
                    {
                        checkTime = Fix64.one;
                    }
                    switch (Config.BuffType)
                    {
                        case BuffType.Dazy:
                            lastTime *= Fix64.one + Unit.UnitData.GetBuffValue((int)BuffType.AddDazyTime);
                            break;
                        case BuffType.LastFire:
                            lastTime *= Fix64.one + Unit.UnitData.GetBuffValue((int)BuffType.AddLastFireTime);
                            break;
                        case BuffType.Frozen:
                            lastTime *= Fix64.one + Unit.UnitData.GetBuffValue((int)BuffType.AddFrozenTime);
                            break;
                        case BuffType.Slow:
                            lastTime *= Fix64.one + Unit.UnitData.GetBuffValue((int)BuffType.AddSlowTime);
                            break;
                        case BuffType.Bleeding:
                            BattleField?.MsgManager?.Publish("BattleUnitCheck", FromUnit, Unit, "Check_Bleeding");
                            break;
                    }
                    if (FromUnit?.BattleData != null)
                    {
                        FromUnit.BattleData.SetOther("BuffLastTime", lastTime);
                        FromUnit.BattleData.SetOther("FromBuffId", Id);
                        FromUnit.BuffComponent?.ReleaseBuff(MethodTriggerType.CalBuffLastTime, Unit);
                        lastTime = FromUnit.BattleData.QueryFix64("BuffLastTime");
                    }

                    // 检查是否需要重设过期时间 
                    Fix64 lastTask = m_TaskTime - m_PassTime;
                    if (lastTask < lastTime)
                    {
                        // A new token source replaces the cancelled one, so the old task and the
                        // new task never share a token.
                        CancelTask();
                        Cancel = BattleComponent.Create<BattleCancellationTokenSource>(BattleField);

                        AutoDiscard(checkTime, lastTime, isCustom);

                        if (GlobalConstant.PrintBattleLog && Unit != null && (PrintLog || isCustom))
                        {
                            BattleInfo battleInfo = BattleField.BattleInfo;
                            battleInfo.AddLog($"[{ETModel.SingleComponent<UnitHelper>.Instance.GetUnitFullName(Unit.UnitId)}]持续时间刷新 [{Config.BuffType}]:[{lastTime}]秒\n间隔: {checkTime}秒, 当前时间: {m_PassTime.Format(4, false)}秒, 剩余时间：{(lastTask > 0 ? lastTask : 0)}秒", Unit.IsEnemy, false);
                        }
                    }
                    // 重置子BUFF持续效果
                    if (SonBuffData != null && !IsHandleType && !IsCustomAddSon)
                    {
                        ETModel.SingleComponent<BuffHelper>.Instance.AddBuff(SonBuffData, Unit, FromUnit, false);
                    }
                }
            }
            // Active plain buffs fire AfterActiveBuff on the holder even with no duration, with
            // FromBuffId set to this Id first.
            if (!IsHandleType && IsActive)
            {
                if (Unit?.BattleData != null)
                {
                    Unit.BattleData.SetOther("FromBuffId", Id);
                    Unit.BuffComponent?.ReleaseBuff(MethodTriggerType.AfterActiveBuff, FromUnit);
                }
            }
        }

        /// <summary>
        /// Buffs with no trigger are one-shot: a failed release disposes them unless NoAutoDispose
        /// is set.
        /// </summary>
        void OnReleaseFail()
        {
            if (TriggerType == MethodTriggerType.None && !Other.QueryBoolean("NoAutoDispose"))
            {
                Dispose();
            }
        }

        /// <summary>
        /// 释放buff
        /// </summary>
        public bool ReleaseBuff(MethodTriggerType triggerType, SubUnit target = null, int damage = 0, bool isNewAdd = false)
        {
            // On a disposed buff, or for a trigger other than TriggerType, this fails without side
            // effects. Past that point, TargetUnit is overwritten even if a later check fails.
            if (IsDisposed)
            {
                return false;
            }
            if (TriggerType != triggerType)
            {
                return false;
            }
            TargetUnit = target;
            // Failures of CustomCheck, NeedRace, NeedBuffType, NeedNoBuffType and CheckTrigger all
            // go through OnReleaseFail. For EnemyBuff types the buff requirements are checked on
            // the target's buffs, otherwise on the holder's.
            bool ret = ETModel.SingleComponent<BuffHelper>.Instance.CustomCheck(this, true);
            if (!ret)
            {
                OnReleaseFail();
                return false;
            }
            int needRace = Other.QueryInt("NeedRace");
            if (needRace > 0 && (int)Unit.RefData.UnitRace != needRace)
            {
                OnReleaseFail();
                return false;
            }
            int needBuffType = Other.QueryInt("NeedBuffType");
            if (needBuffType > 0)
            {
                UnitBuffComponent ubc;
                if (Config.BuffType == BuffType.EnemyBuff)
                {
                    ubc = target?.BuffComponent;
                }
                else
                {
                    ubc = GetParent<UnitBuffComponent>();
                }
                if (ubc == null)
                {
                    OnReleaseFail();
                    return false;
                }
                bool exist = ubc.ExistBuffEx(needBuffType);
                if (!exist)
                {
                    OnReleaseFail();
                    return false;
                }
            }
            int needNoBuffType = Other.QueryInt("NeedNoBuffType");
            if (needNoBuffType > 0)
            {
                UnitBuffComponent ubc;
                if (Config.BuffType == BuffType.EnemyBuff)
                {
                    ubc = target?.BuffComponent;
                }
                else
                {
                    ubc = GetParent<UnitBuffComponent>();
                }
                if (ubc == null)
                {
                    OnReleaseFail();
                    return false;
                }
                bool exist = ubc.ExistBuffEx(needNoBuffType);
                if (exist)
                {
                    OnReleaseFail();
                    return false;
                }
            }
            // NeedAtkNum passes only on every Nth attack, so 3 passes at AtkNums 3, 6 and 9.
            // Unlike the checks above, a miss here returns without OnReleaseFail, so the buff is
            // not disposed.
            int needAtkNum = Other.QueryInt("NeedAtkNum");
            if (needAtkNum > 0)
            {
                int atkNum = Unit.UnitData.BattleData.AtkNums;
                if (atkNum == 0 || atkNum % needAtkNum != 0)
                {
                    return false;
                }
            }
            if (!CheckTrigger(TriggerType, isNewAdd))
            {
                OnReleaseFail();
                return false;
            }
            // add marks the first activation since the buff was last deactivated. Only then are
            // the effect flag, timing and RefreshTask handled below.
            bool add = !IsActive;
            m_IsRelease = true;
            if (target != null)
            {
                if (IsLast)
                {
                    // Damage per periodic tick. LastPercent takes Value percent of the holder's
                    // MaxHp, so MaxHp 10000 and Value 2 give 200, and sets Upper to
                    // AccumulateAtkLimit percent of the source's attack. LastHurt, CureValue and
                    // SecondLostFixLife use Value as a flat amount. LastAtkPercent uses
                    // DamagePercent of the source's or the holder's attack. Other types ask
                    // TargetUnit.GetDamage.
                    switch (Config.BuffType)
                    {
                        case BuffType.LastPercent:
                            Fix64 origin = Unit.MaxHp / Fix64.hundred * Value;
                            Damage = origin.int_value;
                            Fix64 limit = Other.QueryFix64("AccumulateAtkLimit");
                            if (limit > Fix64.zero)
                            {
                                Other.SetFix64("Upper", limit / 100 * FromUnit.UnitData.Attack);
                            }
                            break;
                        case BuffType.LastHurt:
                        case BuffType.CureValue:
                            Damage = Value.int_value;
                            break;
                        case BuffType.SecondLostFixLife:
                            Damage = Value.int_value;
                            break;
                        case BuffType.LastAtkPercent:
                            if (Other.QueryBoolean("IsFromUnit"))
                            {
                                origin = FromUnit.UnitData.Attack * (DamagePercent / 100);
                                Damage = origin.int_value;
                            }
                            else
                            {
                                origin = Unit.UnitData.Attack * (DamagePercent / 100);
                                Damage = origin.int_value;
                            }
                            break;
                        default:
                            Damage = TargetUnit.GetDamage(Unit.Id, DamagePercent / 100);
                            break;
                    }
                }
                else
                {
                    // Instant types: Barb and the others in this group take the target's damage
                    // against the holder, and TwilightImprintDamage the reverse. Otherwise a
                    // positive damage argument wins, then the target's LastDamage for Attack, Hit
                    // and Damage triggers, then the holder's own LastDamage.
                    switch (Config.BuffType)
                    {
                        case BuffType.Barb:
                        case BuffType.TwilightImprintBroken:
                        case BuffType.AttrChainTM:
                        case BuffType.SummonResilient:
                            Damage = TargetUnit.GetDamageEx(Unit.Id, false, 50);
                            break;
                        case BuffType.TwilightImprintDamage:
                            Damage = Unit.GetDamageEx(TargetUnit.Id, false, 50);
                            break;
                        default:
                            if (damage > 0)
                            {
                                Damage = damage;
                                break;
                            }
                            if (triggerType == MethodTriggerType.Attack || triggerType == MethodTriggerType.Hit
                                                                        || triggerType == MethodTriggerType.Damage)
                            {
                                Damage = TargetUnit.LastDamage;
                                break;
                            }
                            Damage = Unit.LastDamage;
                            break;
                    }
                }
            }
            else
            {
                // A release without a target stores 0, which makes later damage ticks in
                // DoCheckCore return early.
                Damage = 0;
            }
            #region 事件处理
            if (add)
            {
                Unit?.UnitData?.SetEffectType(EffectType, true);
                if (IsLast)
                {
                    // For frame-driven buffs, FirstWait makes the first check wait a full
                    // interval. The default primes m_PassTime so that the next RefreshTime fires
                    // at once.
                    if (Other.QueryBoolean("FirstWait"))
                    {
                        m_PassTime = (Fix64)0;
                        m_TaskTime = (Fix64)0;
                    }
                    else
                    {
                        m_PassTime = CheckTime;
                        if (m_PassTime == Fix64.zero)
                        {
                            // 如果没有设置间隔，为0时，表示立即触发。
                            m_PassTime = Fix64.one;
                        }
                    }
                }
                // Buffs with AutoDiscardTime get their timer from ActiveBuffCore instead.
                Fix64 autoTime = Other.QueryFix64("AutoDiscardTime");
                if (autoTime == Fix64.zero)
                {
                    RefreshTask();
                }
            }

            if (add)
            {
                if (LastTime <= Fix64.zero)
                {
                    if (IsLast)
                    {
                        // An untimed single-stack periodic buff applies its one check right away.
                        if (IsOnce)
                        {
                            DoCheck();
                        }
                    }
                }
            }
            #endregion

            #region 控制
            // These effects run on every successful release, not only the first. Slow clears
            // RB_Slow buffs, Dazy releases the holder's Dazy trigger, and the control groups
            // publish their messages, with IsLimitControl also clearing RB_Control buffs.
            if (Unit != null)
            {
                if (Config.BuffType == BuffType.Slow)
                {
                    ETModel.SingleComponent<BuffHelper>.Instance.ClearBuff(BattleField, Unit.Id, CommonConfig.RB_Slow);
                }
                if (Config.BuffType == BuffType.Dazy)
                {
                    ETModel.SingleComponent<BuffHelper>.Instance.ReleaseBuff(BattleField, Unit.Id, target?.Id ?? 0, MethodTriggerType.Dazy, 0);
                }
                if (IsAllControl)
                {
                    BattleField.MsgManager.Publish("UnitAllControled", target?.Id ?? 0, Unit.Id, Config.BuffType);
                }
                if (IsLimitControl)
                {
                    ETModel.SingleComponent<BuffHelper>.Instance.ClearBuff(BattleField, Unit.Id, CommonConfig.RB_Control);
                    BattleField.MsgManager.Publish("UnitLimitControled", Unit.Id);
                }
                if (StrongControl)
                {
                    BattleField.MsgManager.Publish("UnitStrongControled", Unit.Id);
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Both parameters are ignored; the bind buff is applied to the holder with the current
        /// source.
        /// </summary>
        public void ReleaseBindBuff(MethodTriggerType triggerType, BaseUnit target)
        {
            if (BindBuffData != null)
            {
                ETModel.SingleComponent<BuffHelper>.Instance.AddBuff(BindBuffData, Unit, FromUnit, false);
            }
        }

        /// <summary>
        /// LowHpLine counts uses in LastIntValue and disposes the buff on reaching the limit, so 3
        /// ends it on the third call. A value of 0 or less does nothing.
        /// </summary>
        public void AddUseCount()
        {
            int number = Other.QueryFix64("LowHpLine").int_value;
            if (number > 0)
            {
                LastIntValue++;
                if (LastIntValue >= number)
                {
                    Dispose();
                    return;
                }

            }
        }

        /// <summary>
        /// Returns 0 when the buff came from no skill; otherwise returns the skill config's kind.
        /// </summary>
        public int GetSkillKind()
        {
            if (FromSkillID == 0)
            {
                return 0;
            }
            return UnitSkillConfigCategory.Instance.GetSkillKind(FromSkillID);
        }

        /// <summary>
        /// Plays Config.Audio for this battle when it is nonzero.
        /// </summary>
        public void PlayAudio()
        {
            if (Config.Audio != 0)
            {
                ETModel.SingleComponent<AudioComponent>.Instance.PlaySound(Config.Audio, BattleField.BattleId);
            }
        }

        /// <summary>
        /// 增加次数
        /// </summary>
        /// <returns>是否增加成功</returns>
        public bool AddCounter(int count = 0, bool isCheck = false)
        {
            // Handle types always accept and add one stack. Other types refuse when a cap exists
            // and is reached. Otherwise they add count, or OnceCount when count is not positive,
            // clipped to the room left. For example, MaxCount 5, RefCount 4 and OnceCount 3 add 1,
            // and because that fills the stack a FullRefCountBuff applies its son. MaxCount 0
            // means no cap, and isCheck only tests for room.
            if (IsHandleType)
            {
                if (!isCheck)
                {
                    RefCounter.Retain();
                }
                return true;
            }
            int maxCount = MaxCount;
            int space = maxCount - RefCounter.RefCount;
            if (maxCount > 0 && space <= 0)
            {
                return false;
            }
            if (!isCheck)
            {
                if (count <= 0)
                {
                    count = OnceCount;
                }
                if (maxCount >= 1)
                {
                    count = Mathf.Min(count, MaxCount - RefCounter.RefCount);
                }
                if (count != 0)
                {
                    RefCounter.Retain(count);
                    if (space <= count && Other.QueryBoolean("FullRefCountBuff"))
                    {
                        ETModel.SingleComponent<BuffHelper>.Instance.AddBuff(SonBuffData, Unit, FromUnit, false);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the signed stack change for an add or a removal; adding reports OnceCount. A
        /// removal with OnlyOnce drops one stack and reports -OnceCount only when the remaining
        /// count equals OnceCount. For example, OnceCount 1 with RefCount 2 gives -1, RefCount 3
        /// gives 0, and no stacks give 0. Other removals change nothing and report -RefCount for
        /// reusable buffs or -OnceCount otherwise.
        /// </summary>
        public int GetOnceCount(bool isAdd)
        {
            int count = 1;
            if (!isAdd)
            {
                bool onlyOnce = Other.QueryBoolean("OnlyOnce");
                if (onlyOnce)
                {
                    if (RefCounter.RefCount > 0)
                    {
                        RefCounter.Release();
                        count = RefCounter.RefCount == OnceCount ? -OnceCount : 0;
                    }
                    else
                    {
                        count = 0;
                    }
                }
                else
                {
                    count = IsReuse ? -RefCounter.RefCount : -OnceCount;
                }
            }
            else
            {
                count = OnceCount;
            }
            return count;
        }
        #endregion
    }
}
