/*
 * Loads the picture book table and counts how much of it a player has activated: the category
 * registers itself as Instance in EndInit, and GetActivation walks every row and asks the player's
 * role for an activation record of that row's UnitId.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 图鉴: one row per unit of the picture book (UnitId).
    /// </summary>
    [Config(-1073741568)]
    public class UnitPictureConfigCategory : ACategory<UnitPictureConfig>
    {
        public static UnitPictureConfigCategory Instance;

        public override Type ConfigType => typeof(UnitPictureConfig);

        public override string ConfigFile => "Unit/UnitPictureConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        /// <summary>
        /// How many units of the picture book the player has activated.
        /// </summary>
        public int GetActivation(Player player)
        {
            // Player and its Role are dereferenced without a check, so both must be non-null; the
            // rows are walked anew on every call, so the count follows the role's current records.
            int count = 0;
            foreach (UnitPictureConfig config in dict.Values)
            {
                // Rows are checked one by one, so a book of 10 rows whose units appear once each,
                // with 4 of them recorded, gives 4.
                if (player.Role.HasRecord(RecordType.UnitActivation, config.UnitId))
                {
                    count++;
                }
            }
            return count;
        }
    }

    public class UnitPictureConfig : IConfig
    {
        protected int m_UnitId;

        public int UnitId
        {
            get { Initialize(); return m_UnitId; }
            protected set { m_UnitId = value; }
        }

        public UnitPictureConfig()
        {
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // After the first read, later getter calls stop here and return false without querying
            // UnitId again.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_UnitId = QueryInt("UnitId");
        }
    }
}
