using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// One skill of a unit: its config, its trigger and deployer, and its cooldown (PassTime runs up
    /// to CoolTime; the first release waits StartTime). The skill's own release data (GetReleaseData)
    /// holds its switches, e.g. Disable once a trigger used up its charges.
    /// </summary>
    public class SkillData : BattleComponent
    {
        private ATrigger m_Trigger;
        private bool m_IsDieTrigger;

        public UnitSkillConfig Config { get; private set; }

        public SubUnit Unit { get; private set; }

        public SkillDeployer Deployer { get; private set; }

        public int SkillID => Config.Id;

        /// <summary>
        /// The id of the skill's own release data.
        /// </summary>
        public long ReleaseID { get; private set; }

        public DData Other => Config.Other ?? DData.Empty;

        public long UnitIID => Unit?.Id ?? 0;

        public bool UnitAvailable => Unit != null && !Unit.IsDisposed && Unit.UnitData != null && (!Unit.IsDie || m_IsDieTrigger);

        public BattleType BattleType => BattleField?.BattleType ?? BattleType.None;

        public BattleCamp BattleCamp => Unit?.BattleCamp ?? BattleCamp.Player;

        public BattleCamp RealCamp => Unit?.RealCamp ?? BattleCamp.Player;

        public int Forward => Unit?.Forward ?? 1;

        /// <summary>
        /// Units (or hits) one release makes.
        /// </summary>
        public int SkillCount => Config.SkillCount;

        public Fix64 CoolTime => Config.CoolTime;

        public Fix64 PassTime { get; private set; }

        public Fix64 CDPercent => CoolTime > Fix64.zero ? Fix64.Min(Fix64.one, PassTime / CoolTime) : Fix64.one;

        public bool IsCoolDown => PassTime >= CoolTime;

        /// <summary>
        /// Times the skill has been released.
        /// </summary>
        public int NormalCount { get; private set; }

        public bool IsDamageSkill => Config.IsDamageSkill;

        public bool IsCureSkill => Config.IsCureSkill;

        /// <summary>
        /// Set when another skill took this one's place for its current release (JobBeforeSkill).
        /// </summary>
        public bool IsRelease { get; set; }

        public void Init(SubUnit unit, UnitSkillConfig config)
        {
            Unit = unit;
            Config = config;
            ReleaseID = BattleField.IDGenerater.Get();
            Deployer = new SkillDeployer(this);
            DData releaseData = Deployer.CreateReleaseData(ReleaseID, 0);
            releaseData.SetBoolean("IsSkill", true);
            // The first release waits StartTime.
            PassTime = CoolTime - Config.StartTime;
            m_Trigger = ATrigger.Get(config.SkillTriggerType);
            m_Trigger.Init(this);
        }

        public void SetDieTrigger(bool isDieTrigger)
        {
            m_IsDieTrigger = isDieTrigger;
        }

        /// <summary>
        /// The skill's own release data (made with create when missing).
        /// </summary>
        public DData GetReleaseData(bool create = true)
        {
            DData data = BattleField?.SkillRelease.Get(ReleaseID);
            if (data == null && create && BattleField != null)
            {
                data = Deployer.CreateReleaseData(ReleaseID, 0);
            }
            return data ?? new DData();
        }

        public int GetSkillKind()
        {
            return UnitSkillConfigCategory.Instance.GetSkillKind(SkillID);
        }

        /// <summary>
        /// Where the skill aims by default: the unit's current fight target, else the unit itself.
        /// </summary>
        public Fix3 GetPosition()
        {
            SubUnit target = BattleField.FightComponent.GetEnemyUnit(UnitIID, false);
            if (Config.IsEnemy && target != null && !target.IsDie)
            {
                return target.Position;
            }
            return Unit.Position;
        }

        /// <summary>
        /// An auto release of a hand skill waits for the player's auto-skill switch.
        /// </summary>
        public bool CheckAutoTrigger(bool isAuto)
        {
            if (!isAuto || !Config.IsHandle)
            {
                return true;
            }
            return BattleField.BattleInfo.GetTacticsSet(TacticsSet.UnitSkill, true);
        }

        /// <summary>
        /// The team is on the side the skill works on (the other side for an enemy skill).
        /// </summary>
        public bool CheckCamp(TeamData teamData)
        {
            if (teamData == null || Unit == null)
            {
                return false;
            }
            return Config.IsEnemy ? teamData.BattleCamp != BattleCamp : teamData.BattleCamp == BattleCamp;
        }

        /// <summary>
        /// Asks the trigger whether the skill fires now.
        /// </summary>
        public bool CheckSkill(bool isAuto)
        {
            return m_Trigger != null && m_Trigger.Trigger(this, isAuto);
        }

        public void ResetTime()
        {
            PassTime = Fix64.zero;
        }

        /// <summary>
        /// One frame of cooldown (none while the unit's cooldowns are held).
        /// </summary>
        public void Update(Fix64 delta)
        {
            if (Unit?.BattleData != null && Unit.BattleData.CantCooldown > 0)
            {
                return;
            }
            if (PassTime < CoolTime)
            {
                PassTime += delta;
            }
        }

        public void ReleaseSkill()
        {
            ReleaseSkill(GetPosition(), false, false, 0);
        }

        public void ReleaseSkill(Fix3 position)
        {
            ReleaseSkill(position, false, false, 0);
        }

        public void ReleaseSkill(Fix3 position, bool isHandle, bool isForce)
        {
            ReleaseSkill(position, isHandle, isForce, 0);
        }

        /// <summary>
        /// Releases the skill at position: a new release is made and deployed, and the cooldown
        /// starts again.
        /// </summary>
        public void ReleaseSkill(Fix3 position, bool isHandle, bool isForce, int wave)
        {
            if (IsDisposed || BattleField == null || !BattleField.InBattle || !UnitAvailable)
            {
                return;
            }
            ResetTime();
            NormalCount++;
            Unit.BattleData.AddSkillCount(SkillID);
            long releaseId = BattleField.IDGenerater.Get();
            DData data = Deployer.CreateReleaseData(releaseId, ReleaseID);
            data.Set(DataKey.Position, position);
            data.SetInt("Wave", wave);
            IsRelease = false;
            BattleField.MsgManager.Publish("BeforeReleaseSkill", this);
            if (IsRelease)
            {
                // A listener took this release over (JobBeforeSkill): it is not deployed.
                IsRelease = false;
                BattleField.SkillRelease.RefRelease(releaseId);
                return;
            }
            Deployer.DeploySkill(releaseId, isHandle);
        }

        protected override void OnDisposed()
        {
            m_Trigger?.Dispose(this);
            m_Trigger = null;
            Deployer?.Clear();
            BattleField?.SkillRelease.RefRelease(ReleaseID);
            Unit = null;
            Deployer = null;
        }
    }
}
