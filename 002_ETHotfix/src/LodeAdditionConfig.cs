/*
 * Loads lode addition rows and keeps them in a list sorted by Id when the category initializes.
 * Each row holds a required count, a minimum quality and a float addition. GetConfig takes a list
 * of hero qualities and scans that sorted list from its end, returning the first row for which
 * enough of the qualities meet the row's quality. Row fields are read lazily from their data like
 * the other configs.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class LodeAdditionConfigCategory : ACategory<LodeAdditionConfig>
    {
        private List<LodeAdditionConfig> m_Configs;
        public static LodeAdditionConfigCategory Instance;

        protected override void OnInitialized()
        {
            m_Configs = new List<LodeAdditionConfig>();
            dict.Foreach(AddConfig);
            // The sort key holds Id in a 20-bit field at bit 0. GetConfig depends on this order,
            // because it tests rows from the last one backward and stops at the first match.
            SortHelper.SortQ(m_Configs, config =>
            {
                ulong value = 0;
                SortHelper.SetSortValueBits(ref value, 0, 20, config.Id, false);
                return value;
            }, true);
        }

        public List<LodeAdditionConfig> GetAllConfigs()
        {
            return m_Configs;
        }

        /// <summary>
        /// Counting restarts for each row, and matchNum is tested after every quality, so a row is
        /// returned as soon as its Need is reached. Example: qualities {3, 5, 5} against a row with
        /// Need 2 and Quality 4, where 5 counts as at least 4 and 3 does not, reaches 2 on the
        /// third entry. A row with Need 0 or less is returned on the first quality checked. An
        /// empty list, or no row reaching its Need, yields null.
        /// </summary>
        public LodeAdditionConfig GetConfig(List<int> qualityList)
        {
            int matchNum = 0;
            for (int i = m_Configs.Count - 1; i >= 0; i--)
            {
                matchNum = 0;
                foreach (var quality in qualityList)
                {
                    if (SingleComponent<CollectionUtil>.Instance.IsQualityGreaterOrEqual(quality, m_Configs[i].Quality)) //英雄品质大于等于条件品质
                    {
                        matchNum++;
                    }

                    if (matchNum >= m_Configs[i].Need)
                    {
                        return m_Configs[i];
                    }
                }
            }

            return null;
        }

        public override Type ConfigType
        {
            get
            {
                return typeof(LodeAdditionConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "LodeAdditionConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        private void AddConfig(int key, LodeAdditionConfig value)
        {
            m_Configs.Add(value);
        }
    }

    public class LodeAdditionConfig : IConfig
    {
        protected int m_Need;
        protected int m_Quality;
        protected float m_Addition;

        public int Need
        {
            get
            {
                this.Initialize();
                return this.m_Need;
            }
            protected set
            {
                this.m_Need = value;
            }
        }
        public int Quality
        {
            get
            {
                this.Initialize();
                return this.m_Quality;
            }
            protected set
            {
                this.m_Quality = value;
            }
        }
        public float Addition
        {
            get
            {
                this.Initialize();
                return this.m_Addition;
            }
            protected set
            {
                this.m_Addition = value;
            }
        }
    
        public LodeAdditionConfig()
        {
            this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            this.m_Need = this.QueryInt("Need");
            this.m_Quality = this.QueryInt("Quality");
            this.m_Addition = this.QueryFloat("Addition");
        }
    }
}
