using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// One team slot (its id is the slot): the castle level that unlocks it, the castle step it
    /// belongs to and whether it holds reinforcements.
    /// </summary>
    public class UnitSlotConfig : IConfig
    {
        protected int m_UnlockLevel;
        protected int m_Step;
        protected bool m_Reinforcements;
        protected int m_Index;
        protected SlotUnlockType m_SlotUnlockType;
        protected UnitType m_UnitType;

        public int UnlockLevel
        {
            get { Initialize(); return m_UnlockLevel; }
            protected set { m_UnlockLevel = value; }
        }

        public int Step
        {
            get { Initialize(); return m_Step; }
            protected set { m_Step = value; }
        }

        public bool Reinforcements
        {
            get { Initialize(); return m_Reinforcements; }
            protected set { m_Reinforcements = value; }
        }

        /// <summary>
        /// The slot's place in the unlock order (1 for the first slot).
        /// </summary>
        public int Index
        {
            get { Initialize(); return m_Index; }
            protected set { m_Index = value; }
        }

        /// <summary>
        /// How the slot unlocks (Castle by the role's level, Event by an event, Front after the
        /// slot before it, Unlock by a feature).
        /// </summary>
        public SlotUnlockType SlotUnlockType
        {
            get { Initialize(); return m_SlotUnlockType; }
            protected set { m_SlotUnlockType = value; }
        }

        /// <summary>
        /// The level that unlocks the slot (its UnlockLevel column).
        /// </summary>
        public int SlotUnlockValue => UnlockLevel;

        /// <summary>
        /// The kind of unit the slot takes (Hero for a slot of either hero kind).
        /// </summary>
        public UnitType UnitType
        {
            get { Initialize(); return m_UnitType; }
            protected set { m_UnitType = value; }
        }

        /// <summary>
        /// The slot takes heroes (guards and chargers, as UnitConfig.IsHero).
        /// </summary>
        public bool IsHero => UnitType == UnitType.Hero || UnitType == UnitType.Guard || UnitType == UnitType.Charger;

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            m_SlotUnlockType = (SlotUnlockType)QueryInt("SlotUnlockType");
            m_Index = QueryInt("Index");
            m_UnitType = (UnitType)QueryInt("UnitType");
            m_UnlockLevel = QueryInt("UnlockLevel");
            m_Step = QueryInt("Step");
            m_Reinforcements = QueryBoolean("Reinforcements");
            return base.Initialize();
        }
    }

    /// <summary>
    /// The team slot table (Unit/UnitSlotConfig).
    /// </summary>
    [Config(-1073741568)]
    public class UnitSlotConfigCategory : ACategory<UnitSlotConfig>
    {
        public static UnitSlotConfigCategory Instance;

        public override Type ConfigType => typeof(UnitSlotConfig);

        public override string ConfigFile => "Unit/UnitSlotConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        public bool IsReinforcements(int slot)
        {
            return Get(slot)?.Reinforcements ?? false;
        }

        /// <summary>
        /// The slot a castle level unlocks (null when it unlocks none).
        /// </summary>
        public UnitSlotConfig GetLevelConfig(int level)
        {
            foreach (UnitSlotConfig config in dict.Values)
            {
                if (config.UnlockLevel == level)
                {
                    return config;
                }
            }
            return null;
        }

        /// <summary>
        /// The slots open at a level (unlocked at or below it).
        /// </summary>
        public List<UnitSlotConfig> GetSlotConfigs(int level)
        {
            var list = new List<UnitSlotConfig>();
            foreach (UnitSlotConfig config in dict.Values)
            {
                if (config.UnlockLevel <= level)
                {
                    list.Add(config);
                }
            }
            return list;
        }

        /// <summary>
        /// The castle step reached at a level: the highest step of the slots unlocked by then.
        /// </summary>
        public int GetCastleStep(int level)
        {
            int step = 0;
            foreach (UnitSlotConfig config in dict.Values)
            {
                if (config.UnlockLevel <= level && config.Step > step)
                {
                    step = config.Step;
                }
            }
            return step;
        }
    }
}
