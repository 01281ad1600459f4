/*
 * Shared constants for the behaviour and skill system. String keys and names use nameof, so each
 * value equals its identifier. Integer codes cover targets, positions, buff conditions, record
 * values and similar choices. Most int groups use 0 for None, so a field left at its default means
 * no choice. Several groups reserve separate ranges (100 and up, 900 and up, five-digit codes) so
 * codes of different sub-kinds do not overlap, and ComposeBattleAttrHelper pairs two of these
 * groups with editor labels.
 */
using ETModel;
using NPBehave;

namespace ETHotfix
{
    /// <summary>
    /// String keys for behaviour values. Since each value is its identifier text, renaming a key
    /// changes the stored string, and keys with different names never collide.
    /// </summary>
    public class BehaviourKey
    {
        public const string CanExecute = nameof(CanExecute);
        public const string CanTrigger = nameof(CanTrigger);
        public const string IsAuto = nameof(IsAuto);
        public const string IsInvoke = nameof(IsInvoke);
        public const string WaitStop = nameof(WaitStop);
        public const string ImpactTarget = nameof(ImpactTarget);
        public const string ReleaseTask = nameof(ReleaseTask);
        public const string TraverseTask = nameof(TraverseTask);
        public const string TraverseTaskCount = nameof(TraverseTaskCount);
        public const string CustomLastTime = nameof(CustomLastTime);
        public const string SkillInvokeCount = nameof(SkillInvokeCount);
        public const string AutoDispose = nameof(AutoDispose);
        public const string CacheModel = nameof(CacheModel);
        public const string CacheModelType = nameof(CacheModelType);
        public const string ChildId = nameof(ChildId);
        public const string Childs = nameof(Childs);
        public const string IsChildWait = nameof(IsChildWait);
        public const string ChildWaitCount = nameof(ChildWaitCount);
        public const string InvokeIndex = nameof(InvokeIndex);
        public const string ExtDamage = nameof(ExtDamage);
        public const string FixDamageValue = nameof(FixDamageValue);
        public const string CauseSkillDamage = nameof(CauseSkillDamage);
        public const string CauseCure = nameof(CauseCure);
        public const string RecordBuffId = nameof(RecordBuffId);
        public const string RecordBuffValue = nameof(RecordBuffValue);
        public const string ExtBuffValue = nameof(ExtBuffValue);
        public const string ExtBuffValuePercent = nameof(ExtBuffValuePercent);
        public const string RecordDamageValue = nameof(RecordDamageValue);
        public const string RecordCureValue = nameof(RecordCureValue);
        public const string RecordShootPos = nameof(RecordShootPos);
        public const string BattleKindLimit = nameof(BattleKindLimit);
        public const string IsMainSkill = nameof(IsMainSkill);
        public const string IsPlasma = nameof(IsPlasma);
        public const string IsTheSky = nameof(IsTheSky);
        public const string LoopCount = nameof(LoopCount);
        public const string ExtLoopCount = nameof(ExtLoopCount);
        public const string RecordUnits = nameof(RecordUnits);
        public const string SummonNum = nameof(SummonNum);
        public const string SummonUpper = nameof(SummonUpper);
        public const string IsRelease = nameof(IsRelease);
        public const string Position = nameof(Position);
        public const string IsMove = nameof(IsMove);
        public const string WaitTime = nameof(WaitTime);
        public const string WaitAction = nameof(WaitAction);
        
        public const string Targets = nameof(Targets);
        public const string Target = nameof(Target);
        public const string TargetsCount = nameof(TargetsCount);
        public const string CacheTargetsCount = nameof(CacheTargetsCount);
        public const string CacheTargets = nameof(CacheTargets);
        public const string IsCrit = nameof(IsCrit);
        public const string KillTarget = nameof(KillTarget);
        public const string KillNum = nameof(KillNum);
        public const string KillTargets = nameof(KillTargets);
        public const string StopWait = nameof(StopWait);
        public const string TreeValue = nameof(TreeValue);
        public const string LockPos = nameof(LockPos);
        public const string IsSkillGuard = nameof(IsSkillGuard);
        public const string AssignFloor = nameof(AssignFloor);
        public const string AssignColumn = nameof(AssignColumn);
        public const string AssignFloors = nameof(AssignFloors);
        public const string AssignColumns = nameof(AssignColumns);
        public const string TraverseUnitRecord = nameof(TraverseUnitRecord);
        public const string TraverseCountDone = nameof(TraverseCountDone);
        public const string ExistTraverseUnit = nameof(ExistTraverseUnit);
        public const string SelectedUpper = nameof(SelectedUpper);
        //特效组合器
        public const string EffectPath = nameof(EffectPath);
        public const string EffectOffset = nameof(EffectOffset);
        public const string EffectPlace = nameof(EffectPlace);
        public const string EffectRecord = nameof(EffectRecord);
        public const string EffectRecordId = nameof(EffectRecordId);
        public const string EndEffectName = nameof(EndEffectName);
        public const string RandomRotate = nameof(RandomRotate);
        public const string EffectFixDir = nameof(EffectFixDir);

        //子弹组合器
        public const string BulletGo = nameof(BulletGo);
        public const string BulletOffset = nameof(BulletOffset);
        public const string BulletControl = nameof(BulletControl);
        public const string BulletStartPos = nameof(BulletStartPos);
        public const string CustomBulletStart = nameof(CustomBulletStart);
        
        //召唤物组合器
        public const string SummonUnit = nameof(SummonUnit);
        
        public const string OverCure = nameof(OverCure);
        
        /// <summary>
        /// The Charge_ keys keep the underscore in their values; for example, Charge_MovePos is the
        /// string "Charge_MovePos".
        /// </summary>
        public const string Charge_MovePos = nameof(Charge_MovePos);
        public const string Charge_LastMovePos = nameof(Charge_LastMovePos);
        public const string Charge_Back = nameof(Charge_Back);

        public const string AreaUpdateAbort = nameof(AreaUpdateAbort);
        
        public const string ReduceValue = nameof(ReduceValue);
    }

    /// <summary>
    /// Behaviour kinds; only Skill is defined besides None.
    /// </summary>
    public class BehaviourType
    {
        public const int None = 0;
        public const int Skill = 1;
    }

    /// <summary>
    /// Impact progress codes: None 0, then Start 1, End 2 and Fail 3.
    /// </summary>
    public class BehaviourImpactState
    {
        public const int None = 0;
        public const int Start = 1;
        public const int End = 2;
        public const int Fail = 3;
    }
    
    public class BehaviourChildType
    {
        public const int None = 0;
        public const int Target = 1;
    }

    /// <summary>
    /// Codes 1 to 4 name the same roles as in BehaviourSkillTargetType, but 5 is Specify here while
    /// there it is MasterTarget. The two sets cannot be swapped freely above 4.
    /// </summary>
    public class BehaviourTargetType
    {
        public const int None = 0;
        public const int Self = 1;
        public const int Target = 2;
        public const int From = 3;
        public const int Master = 4;
        public const int Specify = 5;
        public const int Summons = 6;
        public const int Trigger = 7;
        public const int FromMaster = 8;
    }

    /// <summary>
    /// Position kinds. BehaviourSkillTargetType reuses three of them offset by 100.
    /// </summary>
    public class BehaviourSkillPosType
    {
        public const int None = 0;
        public const int SelfPos = 1;
        public const int TargetPos = 2;
        public const int CustomTargetPos = 3;
        public const int SelfHead = 4;
        public const int SelfCenter = 5;
        public const int ReleasePos = 6;
    }

    public class BehaviourSkillTargetType
    {
        public const int None = 0;
        public const int Self = 1;
        public const int Target = 2;
        public const int From = 3;
        public const int Master = 4;
        public const int MasterTarget = 5;
        /// <summary>
        /// Position targets are 100 plus the BehaviourSkillPosType code, giving SelfPos 101,
        /// TargetPos 102 and CustomTargetPos 103. Subtracting 100 gives the position kind back, and
        /// codes below 100 are unit targets.
        /// </summary>
        public const int SelfPos = 100+BehaviourSkillPosType.SelfPos;
        public const int TargetPos = 100+BehaviourSkillPosType.TargetPos;
        public const int CustomTargetPos = 100+BehaviourSkillPosType.CustomTargetPos;
    }

    /// <summary>
    /// Attribute effect kinds 0 to 11. ComposeBattleAttrHelper.GetTypes lists them with labels in
    /// the order 0 to 6, 10, 7 to 9, 11.
    /// </summary>
    public class AttrCustomBuffMainType
    {
        public const int Damage = 0;
        public const int DefThrough = 1;
        public const int SelfSkillDamage = 2;
        public const int TargetMainSkillDamage = 3;
        public const int SelfMainSkillDamage = 4;
        public const int TargetCrit = 5;
        public const int HurtDec = 6;
        public const int SelfDamage = 7;
        public const int PreHurtPercent = 8;
        public const int SelfDamageReduce = 9;
        public const int HurtDeep = 10;
        public const int SelfSkillDamageReduce = 11;
    }

    public class FeatureRealType
    {
        public const int TargetFloor = 1;
        public const int TargetCol = 2;
    }

    public class FeatureRealValueType
    {
        public const int CauseSkillDamage = 1;
    }
    
    /// <summary>
    /// Condition codes. 0 to 2 are buff-layer conditions and 100 and above are other conditions.
    /// None (0) is a real condition that ComposeBattleAttrHelper.GetConditionTypes lists as its
    /// first option, and NoneByType is 100, not zero.
    /// </summary>
    public class AttrCustomBuffType
    {
        public const int None = 0;
        public const int Layer = 1;
        public const int FullLayer = 2;
        public const int NoneByType = 100;
        public const int Attr = 101;
        public const int ExistGanDian = 102;
        public const int SkillReleaseId = 103;
        public const int AttrValue = 104;
        public const int EveryHeroCount = 105;
        public const int HeroCountHigh = 106;
        public const int HeroCountLow = 107;
        public const int AttrValueStep = 108;
        public const int Prop = 109;
        public const int TargetLowHp = 110; //不好限制温血
        public const int SummonCountHigh = 111;
    }
    
    /// <summary>
    /// Area update modes: None 0, Delay 100, Per 200.
    /// </summary>
    public class AreaUpdateBuffType
    {
        public const int None = 0;
        public const int Delay = 100;
        public const int Per = 200;
    }

    /// <summary>
    /// Unit state names used as condition keys, each equal to its identifier text.
    /// </summary>
    public class CondUnitStateType
    {
        public const string Mutiny = nameof(Mutiny);
        public const string MainSkillCount = nameof(MainSkillCount);
        public const string UnitQuality = nameof(UnitQuality);
        public const string UnableRelive = nameof(UnableRelive);
        public const string LifePercent = nameof(LifePercent);
        public const string InDaze = nameof(InDaze);
        public const string InFrozen = nameof(InFrozen);
        public const string InSlow = nameof(InSlow);
        public const string InFire = nameof(InFire);
        public const string InPoison = nameof(InPoison);
        public const string InBleeding = nameof(InBleeding);
        public const string SupplySkill = nameof(SupplySkill);
        public const string CureSkill = nameof(CureSkill);
        public const string IsEnemy = nameof(IsEnemy);
        public const string IsAir = nameof(IsAir);
        public const string MaxSkillTrigger = nameof(MaxSkillTrigger);
        public const string MainSkillCd = nameof(MainSkillCd);
    }

	/// <summary>
	/// Value names. The numbers in Crit10 and Crit5 are part of the string and are not parsed here.
	/// </summary>
	public class BehaveValueType
	{
		public const string MultiTargetsNum = nameof(MultiTargetsNum);
		public const string ShieldCostValue = nameof(ShieldCostValue);
		public const string ShieldRemainValue = nameof(ShieldRemainValue);
		public const string Crit10 = nameof(Crit10);
		public const string Crit5 = nameof(Crit5);
        public const string Attack = nameof(Attack);
    }

	public class BehaveValueCondition
	{
		public const string HpHigh50 = nameof(HpHigh50);
	}

	/// <summary>
	/// Position check kinds; None 0 means no check.
	/// </summary>
	public class BehaveSkillPosCheckType
	{
		public const int None = 0;
		public const int MapCenter = 1;
		public const int SelfLimit = 2;
		public const int EnemyLimit = 3;
		public const int SelfBattleLimit = 4;
		public const int EnemyBattleLimit = 5;
    }

	/// <summary>
	/// Buff value sources begin at 900 with Start itself, and the named sources run from 901 to
	/// 906.
	/// </summary>
	public class BehaveBuffValueType
	{
		public const int Start= 900;
		public const int PerLostHp10 = 901;
		public const int SkillTargetNum = 902;
		public const int RecordBuffValue = 903;
		public const int PerLostHp5 = 904;
		public const int AtkMulCritDamage = 905;
		public const int TargetMaxHp = 906;
    }

	/// <summary>
	/// SkillPos is 0, so an unset field selects the skill position.
	/// </summary>
	public class BehaveUnitPosType
	{
		public const int SkillPos = 0;
		public const int SelfBattleEdge= 1;
		public const int EnemyBattleEdge = 2;
    }

	/// <summary>
	/// Values 1 to 10 are record kinds. Hp through Crit use five-digit codes outside that range, so
	/// the two groups never collide.
	/// </summary>
	public class BehaveRecordValueType
	{
		public const int Damage = 1;
		public const int RemainShield = 2;
		public const int CauseSkillDamage = 3;
		public const int Accumulate = 4;
		public const int OverCure = 5;
		public const int FloorShield = 6;
		public const int BuffLayer = 7;
		public const int AttrValue = 8;
		public const int ReduceValue = 9;
		public const int ShootOffset = 10;
		public const int Hp = 99001;
		public const int Atk = 99002;
		public const int Def = 99006;
		public const int Res = 99007;
		public const int Crit = 99083;
    }
}
