/*
 * Event key strings, mostly for the battle lifecycle: team ready, battle start and finish, unit
 * death, HP, armor, shield, buffs, control effects and skill releases. Further keys cover chapter
 * progress, the ladder, exploration and summoning. Every value is the same text as its identifier,
 * and identifiers in one class are unique, so no two keys here collide. The class holds no
 * behaviour, and two uses refer to the same event only when their strings are equal.
 */
namespace ETHotfix
{
    /// <summary>
    /// Holds only const members, which C# compiles into every use site, so a changed value takes
    /// effect only in assemblies rebuilt after the change. Declaration order has no runtime
    /// meaning; the order in which keys such as BeforeReadyBattle, ReadyBattle and StartBattle fire
    /// is not set by this list.
    /// </summary>
    public class EventIdType
    {
        /// <summary>
        /// Update and RefreshShield carry no description here; their values match their names like
        /// every other key.
        /// </summary>
        public const string Update = "Update";
        public const string RefreshShield = "RefreshShield";

        //战斗开始之前监听的事件
        public const string AfterTeamReady = "AfterTeamReady";
        //战斗开始之前监听的事件
        public const string BeforeReadyBattle = "BeforeReadyBattle";
        //战斗开始之前监听的事件
        public const string ReadyBattle = "ReadyBattle";
        //战斗开始之前监听的事件
        public const string StartBattle = "StartBattle";
        //战斗开始之后监听的事件
        public const string AfterStartBattle = "AfterStartBattle";
        //战斗结束之前监听的事件
        public const string FinishBattle = "FinishBattle";
        //战斗结束监听的事件
        public const string BattleOverEvent = "BattleOverEvent";
        //关卡进度更新监听的事件
        public const string ChapterLevel = "ChapterLevel";
        //关卡通关监听的事件
        public const string ChapterPass = "ChapterPass";
        //关卡通关奖励监听的事件
        public const string ChapterPassBonus = "ChapterPassBonus";
        //战斗跳过完成监听的事件
        public const string JumpBattleDone = "JumpBattleDone";
        //刷新角色总血量监听的事件
        public const string RefreshPlayerTotalHp = "RefreshPlayerTotalHp";
        //刷新角色总血量监听的事件
        public const string RefreshEnemyTotalHp = "RefreshEnemyTotalHp";
        //刷新单位红血场事件
        public const string RefreshTeamHp = "RefreshTeamHp";
        //单位所有控制监听的事件
        public const string UnitAllControled = "UnitAllControled";
        //单位限制性控制监听的事件
        public const string UnitLimitControled = "UnitLimitControled";
        //单位强制性控制性控制监听的事件
        public const string UnitStrongControled = "UnitStrongControled";
        //单位死亡监听的事件
        public const string UnitDie = "UnitDie";
        //单位死亡之后监听的事件
        public const string AfterUnitDie = "AfterUnitDie";
        //伤害统计监听的事件
        public const string DamageCount = "DamageCount";
        //英雄驾驶失败监听的事件
        public const string UnitAliveState = "UnitAliveState";
        //刷新护甲值监听的事件
        public const string RefreshArmor = "RefreshArmor";
        //刷新敌方护甲值监听的事件
        public const string RefreshEnemyArmor = "RefreshEnemyArmor";
        //刷新护盾值监听的事件
        public const string RefreshVirtualHp = "RefreshVirtualHp";
        //刷新战斗buff监听的事件
        public const string RefreshBattleBuff = "RefreshBattleBuff";
        //刷新单个buff监听的事件
        public const string RefreshSingleBuff = "RefreshSingleBuff";
        //治疗监听的事件
        public const string Cure = "Cure";
        //添加新的敌方目标监听的事件
        public const string AddNewEnemy = "AddNewEnemy";
        //怪物主体出现位置监听的事件
        public const string MonsterAppear = "MonsterAppear";

        //召唤单位事件
        public const string SummonUnit = "SummonUnit";
        //平分召唤单位事件
        public const string SummonShareEach = "SummonShareEach";

        /// <summary>
        /// 战斗需要刷新更新的事件
        /// </summary>
        public const string AddBattleUpdateAction = "AddBattleUpdateAction";
        /// <summary>
        /// 战斗需要移除刷新更新的事件
        /// </summary>
        public const string RemoveBattleUpdateAction = "RemoveBattleUpdateAction";

        /// <summary>
        /// 天梯赛季更新
        /// </summary>
        public const string RefreshLadderSeason = "RefreshLadderSeason";
        /// <summary>
        /// 战斗时间更新
        /// </summary>
        public const string BattleTimeUpdate = "BattleTimeUpdate";
        /// <summary>
        /// 刷新天梯跳过状态
        /// </summary>
        public const string RefreshLadderJump = "RefreshLadderJump";

        /// <summary>
        /// ExploreQuickSpeed has no description; it is a separate key from RefreshExploreTeam
        /// further down.
        /// </summary>
        public const string ExploreQuickSpeed = "ExploreQuickSpeed";

        /// <summary>
        /// 释放技能
        /// </summary>
        public const string ReleaseSkill = "ReleaseSkill";

        /// <summary>
        /// 堡垒死亡时进度为100%
        /// </summary>
        public const string CastleDie = "CastleDie";

        /// <summary>
        /// 主线boss战教学
        /// </summary>
        public const string BossBattleTutorial = "BossBattleTutorial";

        /// <summary>
        /// 战中单位检查buff
        /// </summary>
        public const string BattleUnitCheck = "BattleUnitCheck";
        /// <summary>
        /// 战中单位hp改变检查
        /// </summary>
        public const string BattleUnitHpChangeCheck = "BattleUnitHpChangeCheck";

        /// <summary>
        /// 战斗即将释放主动技
        /// </summary>
        public const string BattleCheckStartMainSkill = "BattleCheckStartMainSkill";
        /// <summary>
        /// 战斗即将释放变身技
        /// </summary>
        public const string BattleCheckStartShapeSkill = "BattleCheckStartShapeSkill";

        /// <summary>
        /// 战斗即召唤后
        /// </summary>
        public const string BattleCheckAfterSummon = "BattleCheckAfterSummon";

        /// <summary>
        /// 战斗即英雄死亡前
        /// </summary>
        public const string BattleCheckBeforeHeroDie = "BattleCheckBeforeHeroDie";

        //刷新控制抗性
        public const string RefreshResistControl = "RefreshResistControl";
        //控制抗性抵抗控制
        public const string HeroControlResisted = "HeroControlResisted";
        //刷新控制值
        public const string RefreshControlValue = "RefreshControlValue";
        //刷新雷霆印记
        public const string RefresThunderousMark = "RefresThunderousMark";
        //巴蛇之牙创建宝箱
        public const string DailyBossCreateBox = "DailyBossCreateBox";

        /// <summary>
        /// One release key for each group named in the constant (Electric, Demigod, Human, Demon,
        /// Elf, Darkin, Machinery, OtherWorld and SpiritRealm below). Each is a distinct string, so
        /// keying on one of them never matches another.
        /// </summary>
        public const string ReleaseElectricSkill = "ReleaseElectricSkill";
        public const string ReleaseDemigodSkill = "ReleaseDemigodSkill";
        public const string ReleaseHumanSkill = "ReleaseHumanSkill";
        public const string ReleaseDemonSkill = "ReleaseDemonSkill";
        public const string ReleaseElfSkill = "ReleaseElfSkill";
        public const string ReleaseDarkinSkill = "ReleaseDarkinSkill";
        public const string ReleaseMachinerySkill = "ReleaseMachinerySkill";
        public const string ReleaseOtherWorldSkill = "ReleaseOtherWorldSkill";

        public const string ReleaseSpiritRealmSkill = "ReleaseSpiritRealmSkill";
        /// <summary>
        /// After-release keys for player shape and engram-forge skills; they are different strings
        /// from BattleCheckStartShapeSkill above, so the two never match each other.
        /// </summary>
        public const string AfterReleasePlayerShapeSkill = "AfterReleasePlayerShapeSkill";
        public const string AfterReleasePlayerEngramForgeSkill = "AfterReleasePlayerEngramForgeSkill";
        //能量铸造能量刷新
        public const string EngramForgeEnergyChanged = "EngramForgeEnergyChanged";

        /// <summary>
        /// AfterUnitInit, AfterLoadBoss, UnitAlive and ChangeUnit carry no description here; the
        /// extra spaces before "=" on two of them do not change the values.
        /// </summary>
        public const string AfterUnitInit = "AfterUnitInit";
        public const string AfterLoadBoss = "AfterLoadBoss";
        public const string UnitAlive    = "UnitAlive";
        public const string ChangeUnit   = "ChangeUnit";

        /// <summary>
        /// 探险刷新玩家队伍
        /// </summary>
        public const string RefreshExploreTeam = "RefreshExploreTeam";
        /// <summary>
        /// 释放宝座技能
        /// </summary>
        public const string ReleaseThroneSkill = "ReleaseThroneSkill";
        /// <summary>
        /// 释放无人机技能
        /// </summary>
        public const string ReleaseDroneSkill = "ReleaseDroneSkill";
        /// <summary>
        /// 释放收藏技能
        /// </summary>
        public const string ReleaseCollectionSkill = "ReleaseCollectionSkill";
        /// <summary>
        /// 释放收藏技能有效
        /// </summary>
        public const string ReleaseCollectionSkillUnit = "ReleaseCollectionSkillUnit";
        /// <summary>
        /// 英雄被伤害
        /// </summary>
        public const string BeforeHeroHurtTrigger = "BeforeHeroHurtTrigger";
        /// <summary>
        /// 战斗检查
        /// </summary>
        public const string BattleCheckTrigger = "BattleCheckTrigger";
    }
}
