using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class BattleMgrAwakeSystem : AwakeSystem<BattleMgr>
    {
        public override void Awake(BattleMgr self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// The battle process's state: whether it takes battle checks now (an operator can stop it for
    /// maintenance).
    /// </summary>
    public class BattleProcess
    {
        /// <summary>
        /// Set by an operator to turn checks away (Battle_Maintain).
        /// </summary>
        public bool Maintain { get; set; }

        public bool IsCheckBattle()
        {
            return Maintain;
        }
    }

    /// <summary>
    /// The battle manager of a battle process: it makes the battle field of a battle type (the
    /// field class that declares that type, a level field for the story and tower modes, a player
    /// field for the others) and keeps the shared battle helpers at hand.
    /// </summary>
    public class BattleMgr : SingleEntity<BattleMgr>
    {
        /// <summary>
        /// The version of the battle logic, stored with a battle's result (the legion cup's vote
        /// match "ver", the themes' "sver") so a later check can tell which logic made it.
        /// </summary>
        public const int FVersion = 1;

        private readonly Dictionary<BattleType, Type> m_FieldTypes = new Dictionary<BattleType, Type>();

        public BattleProcess BattleProcess { get; private set; }

        public void Awake()
        {
            m_FieldTypes.Clear();
            foreach (BaseBattleField field in GetFields())
            {
                if (field.BattleType != BattleType.None)
                {
                    m_FieldTypes[field.BattleType] = field.GetType();
                }
            }
            EnsureHelper<MapComponent>();
            EnsureHelper<BattleValueComponent>();
            EnsureHelper<BuffHelper>();
            EnsureHelper<SkillHelper>();
            EnsureHelper<GlobalAttrHelper>();
            EnsureHelper<UnitHelper>();
            EnsureHelper<LevelHelper>();
            EnsureHelper<SlotHelper>();
            BattleDataSystem.Init();
            BattleProcess = new BattleProcess();
        }

        /// <summary>
        /// One unset instance of each battle field class.
        /// </summary>
        private static IEnumerable<BaseBattleField> GetFields()
        {
            foreach (Type type in typeof(BaseBattleField).Assembly.GetTypes())
            {
                if (!type.IsAbstract && typeof(BaseBattleField).IsAssignableFrom(type))
                {
                    yield return (BaseBattleField)Activator.CreateInstance(type);
                }
            }
        }

        /// <summary>
        /// The team type of each battle type's field, read from the field classes at the first ask.
        /// </summary>
        private static Dictionary<BattleType, TeamType> s_TeamTypes;

        /// <summary>
        /// The role's team that the battle type's field fights (its TeamType; Main for the types
        /// fought on the level or player field).
        /// </summary>
        public static TeamType GetTeamType(BattleType battleType)
        {
            if (s_TeamTypes == null)
            {
                Dictionary<BattleType, TeamType> teamTypes = new Dictionary<BattleType, TeamType>();
                foreach (BaseBattleField field in GetFields())
                {
                    teamTypes.TryAdd(field.BattleType, field.TeamType);
                }
                s_TeamTypes = teamTypes;
            }
            return s_TeamTypes.TryGetValue(battleType, out TeamType teamType) ? teamType : TeamType.Main;
        }

        /// <summary>
        /// A helper the battles use is made here when nothing has made it yet.
        /// </summary>
        private void EnsureHelper<T>() where T : SingleComponent<T>
        {
            if (SingleComponent<T>.Instance == null || SingleComponent<T>.Instance.IsDisposed)
            {
                ComponentFactory.CreateWithParent<T>(this);
            }
        }

        /// <summary>
        /// A new battle field for the battle type.
        /// </summary>
        public BaseBattleField CreateField(BattleType battleType)
        {
            if (!m_FieldTypes.TryGetValue(battleType, out Type type))
            {
                type = battleType == BattleType.Normal || battleType == BattleType.Tower || battleType == BattleType.Explore
                    ? typeof(NormalBattleField)
                    : typeof(PlayerBattleField);
            }
            BaseBattleField field = (BaseBattleField)BattleComponent.Create(type, null, this);
            field.SetBattleType(battleType);
            return field;
        }
    }
}
