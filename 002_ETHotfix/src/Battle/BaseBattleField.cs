using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// One battle. A mode's field overrides the hooks, which Start calls in this order: OnAwake
    /// (on creation), OnConfig(args), FillData(fill), CreateTeam for both sides, OnEnterBattle,
    /// OnLoad. The battle then runs frame by frame (0.2 s) until one side is beaten or BattleTime
    /// runs out; the player side wins when the enemy side is beaten (or the mode always wins).
    /// Randomness comes only from the seed. The server runs the logic alone (IsLogic).
    /// </summary>
    public class BaseBattleField : BattleComponent
    {
        public static readonly Fix64 FieldWidth = Fix64.New(30);

        private FightCamp m_PlayerCamp;
        private FightCamp m_EnemyCamp;
        private BattleType m_BattleType;
        private long m_EnemyMaxHp;
        private bool m_Loaded;
        private bool m_IsWin;
        private readonly Dictionary<long, Action<SubUnit>> m_UpdateActions = new Dictionary<long, Action<SubUnit>>();
        private readonly List<ABattleInput> m_Inputs = new List<ABattleInput>();

        public override BaseBattleField BattleField { get => this; set { } }

        public long BattleId { get; private set; }

        public BattleInfo BattleInfo { get; private set; }

        public BattleUnit BattleUnit { get; private set; }

        public FightComponent FightComponent { get; private set; }

        public BattleFrameTimerComponent FrameTimer { get; private set; }

        public MsgManager MsgManager { get; private set; }

        public SkillRelease SkillRelease { get; private set; }

        public IDGenerater IDGenerater { get; private set; }

        public DamageCount DamageCount { get; private set; }

        /// <summary>
        /// What this battle writes into its log (logDb); FillData reads the same keys back.
        /// </summary>
        public DData FillLogDb { get; private set; }

        internal List<BuffData.AutoDiscardTask> AutoDiscardTaskPool { get; set; }

        public bool IsLogic => true;

        public BattleState State { get; private set; }

        public bool InBattle => State == BattleState.Fight;

        public bool IsOver => State >= BattleState.End;

        public virtual BattleType BattleType => m_BattleType;

        public virtual TeamType TeamType => TeamType.Main;

        public BattleKind BattleKind { get; set; }

        /// <summary>
        /// Length of the battle in seconds.
        /// </summary>
        public int BattleTime { get; set; }

        public SubUnit Boss { get; set; }

        /// <summary>
        /// The unit whose damage taken is the battle's boss damage.
        /// </summary>
        public long DamageUnit { get; set; }

        public Fix64 LeftLimit { get; private set; }

        public Fix64 RightLimit { get; private set; }

        public TeamData PlayerTeam => GetTeam(false);

        public virtual bool AlwaysWin => false;

        public virtual bool BeforeBattleResult => false;

        public virtual bool PreJumpBeforeFight => false;

        public virtual bool IsBossDamage => false;

        public virtual bool CloseTacticsSet => false;

        public virtual bool CantExit => false;

        public virtual bool IsRealPvp => false;

        public virtual bool AutoPlayerTeam => true;

        protected override void OnAwake()
        {
            BattleId = IdGenerater.GenerateId();
            MsgManager = new MsgManager();
            SkillRelease = new SkillRelease();
            IDGenerater = new IDGenerater();
            DamageCount = new DamageCount();
            FillLogDb = new DData();
            FrameTimer = AddComponent<BattleFrameTimerComponent>();
            BattleInfo = AddComponent<BattleInfo>();
            BattleUnit = AddComponent<BattleUnit>();
            FightComponent = AddComponent<FightComponent>();
            m_PlayerCamp = FightCamp.Create(this, this, BattleCamp.Player);
            m_EnemyCamp = FightCamp.Create(this, this, BattleCamp.Enemy);
            LeftLimit = Fix64.zero;
            RightLimit = FieldWidth;
            BattleTime = CommonConfig.NormalBattleTime;
            MsgManager.Subscribe("AddBattleUpdateAction", (Action<long, Action<SubUnit>>)((id, action) => m_UpdateActions[id] = action));
            MsgManager.Subscribe("RemoveBattleUpdateAction", (Action<long>)(id => m_UpdateActions.Remove(id)));
        }

        public void SetBattleType(BattleType battleType)
        {
            m_BattleType = battleType;
        }

        protected virtual void OnConfig(object args)
        {
        }

        /// <summary>
        /// Reads the mode's data of a check ("fill"): chapter and level ("cpt", "lv").
        /// </summary>
        public virtual void FillData(DData data)
        {
            BattleInfo.Chapter = data.QueryInt("cpt", BattleInfo.Chapter);
            BattleInfo.Level = data.QueryInt("lv", BattleInfo.Level);
        }

        /// <summary>
        /// Builds a side's team from its document (the "team" in it); the player side's first team is
        /// the PlayerTeam.
        /// </summary>
        public virtual TeamData CreateTeam(DData data, bool isEnemy)
        {
            DData team = data?.QueryData("team") ?? data;
            return AddTeam(team, isEnemy);
        }

        public TeamData AddTeam(DData team, bool isEnemy)
        {
            FightCamp camp = isEnemy ? m_EnemyCamp : m_PlayerCamp;
            TeamData teamData = TeamData.Create(this, team, isEnemy ? BattleCamp.Enemy : BattleCamp.Player);
            teamData.CampNo = camp.TeamCount + 1;
            camp.AddTeam(teamData);
            return teamData;
        }

        /// <summary>
        /// Entering the battle: the tactics switches and the log's base keys.
        /// </summary>
        protected virtual void OnEnterBattle()
        {
            FillLogDb.SetInt("type", (int)BattleType);
            FillLogDb.SetInt("cpt", BattleInfo.Chapter);
            BattleTime = CommonConfig.NormalBattleTime;
        }

        /// <summary>
        /// Loading the battle: the teams come onto the field.
        /// </summary>
        protected virtual void OnLoad()
        {
            LoadTeams().Coroutine();
        }

        private async ETVoid LoadTeams()
        {
            bool success = await BattleInfo.PreloadBattle(false);
            if (success)
            {
                RefreshLoadState();
            }
        }

        /// <summary>
        /// Every enemy of the battle is on the field (or scheduled): the battle can now be won.
        /// </summary>
        public void RefreshLoadState()
        {
            m_Loaded = true;
        }

        public virtual int GetFirstEnemy()
        {
            return 0;
        }

        public SubUnit GetUnit(long id, bool containDie = true)
        {
            SubUnit unit = BattleUnit?.Get(id);
            if (unit == null || (!containDie && unit.IsDie))
            {
                return null;
            }
            return unit;
        }

        public TeamData GetTeam(bool isEnemy)
        {
            return (isEnemy ? m_EnemyCamp : m_PlayerCamp)?.GetTeam(1);
        }

        public List<TeamData> GetCampTeams(BattleCamp camp)
        {
            return (camp == BattleCamp.Player ? m_PlayerCamp : m_EnemyCamp).GetTeamList();
        }

        /// <summary>
        /// The teams of the unit's other side (isEnemy) or of its own side.
        /// </summary>
        public List<TeamData> GetCampTeamsByUnit(bool isEnemy, SubUnit unit)
        {
            BattleCamp camp = unit.BattleCamp;
            if (isEnemy)
            {
                camp = camp == BattleCamp.Player ? BattleCamp.Enemy : BattleCamp.Player;
            }
            return GetCampTeams(camp);
        }

        /// <summary>
        /// A team's HP changed by delta: triggers watching team HP hear of it.
        /// </summary>
        public void RefreshTeamHp(TeamData team, long delta, bool isInit = false)
        {
            if (team == null || team.IsDisposed)
            {
                return;
            }
            MsgManager.Publish("UpdateTotalHp", team);
        }

        /// <summary>
        /// Sets an attribute of every unit of a side in group (a mode's bonus).
        /// </summary>
        public void RefreshCampAttr(BattleCamp camp, string key, Fix64 value, long group)
        {
            foreach (TeamData team in GetCampTeams(camp))
            {
                foreach (UnitData data in team.GetUnitDatas())
                {
                    data.BattleData.Groups.GetGroup(group, true).SetAttr(key, value);
                }
            }
        }

        public void ClearCampAttrGroup(BattleCamp camp, long group)
        {
            foreach (TeamData team in GetCampTeams(camp))
            {
                foreach (UnitData data in team.GetUnitDatas())
                {
                    data.BattleData.Groups.Clear(group);
                }
            }
        }

        /// <summary>
        /// The release can go on no more (the battle stopped or the release is gone).
        /// </summary>
        public bool UnAvailableSkill(long releaseId)
        {
            return !InBattle || SkillRelease.Get(releaseId) == null;
        }

        /// <summary>
        /// The field's limits follow the castles' fronts (a castle grows with its armor).
        /// </summary>
        public void UpdateLimit()
        {
            LeftLimit = Fix64.zero;
            RightLimit = FieldWidth;
        }

        public Fix64 ClampX(Fix64 x, Fix64 width)
        {
            if (x < LeftLimit)
            {
                return LeftLimit;
            }
            if (x > RightLimit)
            {
                return RightLimit;
            }
            return x;
        }

        public bool OutBattleField(Fix3 pos, Fix64 width)
        {
            return pos.x < LeftLimit || pos.x > RightLimit;
        }

        public void SetEnemyMaxHp(long hp)
        {
            m_EnemyMaxHp = hp;
        }

        public long GetEnemyMaxHp()
        {
            return m_EnemyMaxHp;
        }

        /// <summary>
        /// The quick result of a jump (sweep) battle: the win and, in full, the statistics.
        /// </summary>
        public virtual DData ExportQuickData(bool isFull = true)
        {
            DData data = new DData();
            data.SetBoolean("iswin", m_IsWin);
            if (isFull)
            {
                data.SetLong("damage", GetBossDamage());
            }
            return data;
        }

        public virtual void CopyBattleResult(DData db)
        {
            m_IsWin = db.QueryBoolean("iswin");
        }

        /// <summary>
        /// Damage taken by the boss (DamageUnit) so far.
        /// </summary>
        public long GetBossDamage()
        {
            SubUnit unit = GetUnit(DamageUnit, true) ?? Boss;
            if (unit == null)
            {
                return 0;
            }
            foreach (DamageInfo info in DamageCount.Export(unit.RealCamp))
            {
                if (info.UnitId == unit.UnitId)
                {
                    return info.Suffer;
                }
            }
            return 0;
        }

        /// <summary>
        /// Runs the battle of a check from end to end (args: team, eteam, fill, seed, tactics or
        /// tacticList, inputs: the player's recorded inputs; config: the mode's OnConfig argument)
        /// and returns its result. Each input is carried out at its frame. The result's logDb holds
        /// the same keys, so a stored log runs the same battle again.
        /// </summary>
        public DData Start(DData args, object config = null)
        {
            Enter(args, config);
            int maxFrames = BattleTime * 1000 / BattleFrameTimerComponent.FrameMs;
            while (!IsOver && FrameTimer.Frame < maxFrames)
            {
                Step();
            }
            return Finish();
        }

        /// <summary>
        /// Sets the battle of a check up and starts it: the mode's hooks, both teams, the load.
        /// </summary>
        public void Enter(DData args, object config = null)
        {
            BattleInfo.SetSeed(args.QueryLong("seed"));
            List<int> tactics = args.QueryIntList("tacticList") ?? BattleHelper.GetTacticsList(args.QueryString("tactics"));
            BattleInfo.SetTactics(tactics);
            BattleInfo.IsTestBattle = args.QueryBoolean("test");
            // The log keeps what the battle is made of, so it can be run again (a replay).
            FillLogDb.Set("team", args.QueryData("team"));
            FillLogDb.Set("eteam", args.QueryData("eteam"));
            FillLogDb.Set("fill", args.QueryData("fill"));
            FillLogDb.Set("tacticList", new List<int>(tactics));
            List<string> inputs = args.QueryStringList("inputs");
            if (inputs != null)
            {
                foreach (string text in inputs)
                {
                    ABattleInput input = ABattleInput.Deserialize(text);
                    if (input != null)
                    {
                        input.BattleField = this;
                        m_Inputs.Add(input);
                    }
                }
                FillLogDb.Set("inputs", inputs);
            }
            OnConfig(config);
            // A check without a "fill" carries the mode's keys itself (the game side sets them
            // straight into the args: "level", "tVip", "tDam"…).
            FillData(args.QueryData("fill") ?? args);
            CreateTeam(args.QueryData("team"), false);
            CreateTeam(args.QueryData("eteam"), true);
            OnEnterBattle();
            State = BattleState.Fight;
            MsgManager.Publish("StartBattle");
            OnLoad();
        }

        /// <summary>
        /// One frame of the battle: the clock, the inputs due, the attacks, then whether a side is
        /// beaten.
        /// </summary>
        public void Step()
        {
            if (IsOver)
            {
                return;
            }
            FrameTimer.Update();
            if (IsOver)
            {
                return;
            }
            RunInputs();
            FightComponent.Update();
            RunUpdateActions();
            CheckOver();
        }

        /// <summary>
        /// Carries out the inputs of this frame (those with an earlier frame too, in their order).
        /// </summary>
        private void RunInputs()
        {
            for (int i = 0; i < m_Inputs.Count && !IsOver; i++)
            {
                ABattleInput input = m_Inputs[i];
                if (input.Frame > FrameTimer.Frame)
                {
                    continue;
                }
                m_Inputs.RemoveAt(i--);
                bool done = input.Execute();
                BattleInfo.AddLog($"input {input.InputType} at frame {input.Frame}: {done}", noMsg: true);
            }
        }

        private void RunUpdateActions()
        {
            if (m_UpdateActions.Count == 0)
            {
                return;
            }
            List<Action<SubUnit>> actions = new List<Action<SubUnit>>(m_UpdateActions.Values);
            List<SubUnit> units = new List<SubUnit>(BattleUnit.GetUnits());
            foreach (Action<SubUnit> action in actions)
            {
                foreach (SubUnit unit in units)
                {
                    if (!unit.IsDie)
                    {
                        action(unit);
                    }
                }
            }
        }

        /// <summary>
        /// A side is beaten once its castle has fallen or none of its units lives (the enemy side
        /// only when everything of it is loaded).
        /// </summary>
        private static bool IsBeaten(FightCamp camp, bool loaded)
        {
            if (!loaded)
            {
                return false;
            }
            bool alive = false;
            foreach (TeamData team in camp.GetTeamList())
            {
                foreach (UnitData data in team.GetUnitDatas())
                {
                    SubUnit unit = data.SubUnit;
                    if (unit == null || unit.IsDisposed || !data.ExistHp)
                    {
                        continue;
                    }
                    if (data.IsCastle && unit.IsDie)
                    {
                        return true;
                    }
                    alive |= !unit.IsDie;
                }
            }
            return !alive;
        }

        private void CheckOver()
        {
            if (IsOver)
            {
                return;
            }
            if (IsBeaten(m_PlayerCamp, true))
            {
                End(AlwaysWin);
            }
            else if (IsBeaten(m_EnemyCamp, m_Loaded))
            {
                End(true);
            }
        }

        private void End(bool isWin)
        {
            m_IsWin = isWin;
            State = BattleState.End;
            MsgManager.Publish("BattleEnd");
        }

        /// <summary>
        /// The result: iswin, the statistics of both sides (stat.self, stat.enemy), the log (logDb)
        /// and the result document (resultDb).
        /// </summary>
        public DData Finish()
        {
            if (!IsOver)
            {
                End(AlwaysWin);
            }
            long bossDamage = GetBossDamage();
            DData stat = new DData();
            stat.Set("self", DamageCount.Export(BattleCamp.Player));
            stat.Set("enemy", DamageCount.Export(BattleCamp.Enemy));
            DData resultDb = ExportQuickData(true);
            DData logDb = new DData(FillLogDb);
            logDb.SetBoolean("iswin", m_IsWin);
            logDb.SetLong("seed", BattleInfo.Seed);
            // The step the check reached: a mode's own ("step", the theme boss's stage), else the
            // frame.
            logDb.SetInt("checkStep", resultDb.QueryInt("step", FrameTimer.Frame));
            logDb.SetLong("checkDamage", bossDamage);
            resultDb.SetInt("time", (FrameTimer.Frame * BattleFrameTimerComponent.FrameMs + 999) / 1000);
            DData result = new DData();
            result.SetBoolean("iswin", m_IsWin);
            result.SetInt("type", (int)BattleType);
            result.SetLong("checkDamage", bossDamage);
            result.SetData("stat", stat);
            result.SetData("logDb", logDb);
            result.SetData("resultDb", resultDb);
            return result;
        }

        protected override void OnDisposed()
        {
            MsgManager = null;
            m_UpdateActions.Clear();
            m_Inputs.Clear();
            AutoDiscardTaskPool = null;
        }
    }
}
