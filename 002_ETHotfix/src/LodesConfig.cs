/*
 * Loads the list of lodes from "Lode/LodesConfig", one row per lode, and lets each row reach its
 * own level table. A row holds a disable flag, the name of its level category, free and paid
 * counts, a diamond list, and an unlock condition with its value. All of these are queried from
 * the row data on first getter access. GetCategory looks up the LodeConfigCategory registered in
 * ConfigComponent under the row's Config string.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class LodesConfigCategory : ACategory<LodesConfig>
    {
        public static LodesConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
        }

        public override Type ConfigType
        {
            get
            {
                return typeof(LodesConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Lode/LodesConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Set after base.EndInit, so other code finds the category through Instance only once
            // its base end-of-load step has returned.
            Instance = this;
        }
    }

    public class LodesConfig : IConfig
    {
        public const int Gold = 1;
        public const int UnitExp = 2;
        public const int EmblemCoin = 3;
        public const int HeroDust = 4;
        public const int SourceStone = 5;
        protected bool m_Disable;
        protected string m_Config;
        protected int m_Free;
        protected int m_Pay;
        protected int[] m_Diamonds;
        /// <summary>
        /// Unlock is a LodeCondType, the same enum LodeConfig uses for UpgradeType, and UnlockValue
        /// is the number paired with it.
        /// </summary>
        protected LodeCondType m_Unlock;
        protected int m_UnlockValue;

        /// <summary>
        /// Reading Config runs Initialize, so this also works on a row that has not been loaded
        /// yet. The category is resolved by name on each call and typed as the abstract
        /// LodeConfigCategory, so MaxLevel is available whatever concrete table it is.
        /// </summary>
        public LodeConfigCategory GetCategory()
        {
            return ConfigComponentHelper.GetCategory<LodeConfigCategory>(SingleComponent<ConfigComponent>.Instance, Config);
        }

        public bool Disable
        {
            get
            {
                this.Initialize();
                return this.m_Disable;
            }
            protected set
            {
                this.m_Disable = value;
            }
        }
        public string Config
        {
            get
            {
                this.Initialize();
                return this.m_Config;
            }
            protected set
            {
                this.m_Config = value;
            }
        }
        public int Free
        {
            get
            {
                this.Initialize();
                return this.m_Free;
            }
            protected set
            {
                this.m_Free = value;
            }
        }
        public int Pay
        {
            get
            {
                this.Initialize();
                return this.m_Pay;
            }
            protected set
            {
                this.m_Pay = value;
            }
        }
        public int[] Diamonds
        {
            get
            {
                this.Initialize();
                return this.m_Diamonds;
            }
            protected set
            {
                this.m_Diamonds = value;
            }
        }
        public LodeCondType Unlock
        {
            get
            {
                this.Initialize();
                return this.m_Unlock;
            }
            protected set
            {
                this.m_Unlock = value;
            }
        }
        public int UnlockValue
        {
            get
            {
                this.Initialize();
                return this.m_UnlockValue;
            }
            protected set
            {
                this.m_UnlockValue = value;
            }
        }
    
        public LodesConfig()
        {
            this.m_HasBonus = false;
        }

        /// <summary>
        /// Returns false at once when m_Initialized is set. Otherwise it parses all seven columns
        /// and returns base.Initialize's result.
        /// </summary>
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
            this.m_Disable = this.QueryBoolean("Disable");
            this.m_Config = this.QueryString("Config");
            this.m_Free = this.QueryInt("Free");
            this.m_Pay = this.QueryInt("Pay");
            this.m_Diamonds = this.QueryIntArrayS("Diamonds");
            this.m_Unlock = this.QueryEnum<LodeCondType>("Unlock");
            this.m_UnlockValue = this.QueryInt("UnlockValue");
        }
    }
}
