/*
 * Maps the condition names used by collection attributes to GlobalAttrRequire values. Once the
 * rows are loaded, the category builds a lookup from each row's Condition string to its
 * RequireType. GetCollectionCondition answers from that lookup and falls back to None on a miss.
 * Instance becomes available only after EndInit.
 */
using System.Collections.Generic;
using ETModel;
using System;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigType.Necessary)]
    public class CollectionConditionConfigCategory: ACategory<CollectionConditionConfig>
    {
        /// <summary>
        /// Maps a Condition string to its RequireType. It is created in OnInitialized, so a lookup
        /// made before then hits a null dictionary.
        /// </summary>
        private Dictionary<string, int> m_ConditionConfigs;
        
        public static CollectionConditionConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
			this.m_ConditionConfigs = new Dictionary<string, int>();
            dict.Foreach((_, value) => {
                // Rows flagged NoUse are left out of the lookup, so a condition that appears only
                // on such rows resolves to None.
                if (value.NoUse)
                {
                    return;
                }

                // When two active rows share a Condition, the first one enumerated keeps its
                // RequireType and later ones are ignored.
                if (!m_ConditionConfigs.ContainsKey(value.Condition))
                {
                    m_ConditionConfigs.Add(value.Condition, value.RequireType);
                }
            });
        }

        /// <summary>
        /// The stored int is cast straight to GlobalAttrRequire. Unknown conditions, and conditions
        /// found only on NoUse rows, return None.
        /// </summary>
        public GlobalAttrRequire GetCollectionCondition(string condition)
        {
            if (this.m_ConditionConfigs.ContainsKey(condition))
            {
                return (GlobalAttrRequire)m_ConditionConfigs[condition];
            }
            return GlobalAttrRequire.None;
        }

        public override Type ConfigType
        {
			get
			{
                return typeof(CollectionConditionConfig);
            }
        }

        public override string ConfigFile
        {
			get
			{
                return "Collection/CollectionConditionConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
			// Instance is published only after the base EndInit has run.
			Instance = this;
        }
    }

    public class CollectionConditionConfig: IConfig
    {
        public string Condition
        {
            get
            {
                Initialize();
                return this.m_Condition;
            }
            protected set
            {
                this.m_Condition = value;
            }
        }

        public int RequireType
        {
            get
            {
                Initialize();
                return this.m_RequireType;
            }
            protected set
            {
                this.m_RequireType = value;
            }
        }

        public bool NoUse
        {
            get
            {
                Initialize();
                return this.m_NoUse;
            }
            protected set
            {
                this.m_NoUse = value;
            }
        }

        public CollectionConditionConfig()
        {
            m_HasBonus = false;
        }
protected string m_Condition;
        protected int m_RequireType;
        protected bool m_NoUse;
public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Condition, RequireType and NoUse are written straight to their fields, bypassing the
            // lazy getters.
            this.m_Condition = QueryString("Condition");
            this.m_RequireType = QueryInt("RequireType");
            this.m_NoUse = QueryBoolean("NoUse");
        }
    }
}
