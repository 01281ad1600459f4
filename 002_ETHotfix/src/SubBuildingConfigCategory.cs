/*
 * Once the config loads, maps each enabled sub-building row's Type to its Place and answers place
 * lookups for an unlock kind.
 */
namespace ETHotfix
{
    using System.Collections.Generic;
    using ETModel;

    [Config(ETModel.ConfigType.Server)]
    public class SubBuildingConfigCategory : ACategory<SubBuildingConfig>
    {
        #region Member Fields

        // 主玩法类型 -> 交互点ID
        private Dictionary<int, int> m_Records;

        public static SubBuildingConfigCategory Instance;
        #endregion

        #region Methods

        protected override void OnInitialized()
        {
            base.OnInitialized();

            m_Records = new Dictionary<int, int>();

            dict.Foreach((key, value) => 
            {
                if (value.Disable)
                {
                    return;
                }

                // This is indexer assignment, not Add. If two enabled rows share a Type, the one
                // visited later overwrites the earlier without throwing.
                m_Records[value.Type] = value.Place;
            });
        }

        /// <summary>
        /// Returns 0 both for HeroTacticalTrial and for any kind with no enabled row, so a caller
        /// cannot tell these two cases apart.
        /// </summary>
        public int GetMainPlace(int unlockKind)
        {
            if (unlockKind == (int)UnlockFunctionKey.HeroTacticalTrial)
            {
                return 0;
            }
            int place;
            return m_Records.TryGetValue(unlockKind, out place) ? place : 0;
        }
        #endregion

        public override System.Type ConfigType
        {
            get
            { 
                return typeof(SubBuildingConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "SubBuildingConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();

            // Instance stays null until base.EndInit has returned.
            Instance = this;
        }
    }
}
