/*
 * Holds one row of a LodeConfig subtype. Type, Icon, UpgradeType, UpgradeValue and Challenge
 * override LodeConfig members, and two BonusTypeN/BonusNumN/BonusIdN triples list item rewards.
 * Every getter calls Initialize. On the first call it reads all eleven keys and then defers to
 * base.Initialize: QueryEnum handles UpgradeType as ETModel.LodeCondType and both BonusTypeN as
 * ETModel.ItemType, QueryString handles Icon, and QueryInt handles the rest.
 */
using System;
namespace ETHotfix{
    public class LodeEmblemCoinConfig: LodeConfig
    {
        protected int m_Type;
        /// <summary>
        /// Type is an int override, separate from System.Type. Inside this class a bare Type
        /// resolves to this property, which is why the loader's Type assignment sets it.
        /// </summary>
        public override int Type
        {
            get
            {
                Initialize();
                return m_Type;
            }
            protected set
            {
               	m_Type = value;
            }
        
        }

        protected string m_Icon;
        public override string Icon
        {
            get
            {
                Initialize();
                return m_Icon;
            }
            protected set
            {
               	m_Icon = value;
            }
        
        }

        protected ETModel.LodeCondType m_UpgradeType;
        /// <summary>
        /// UpgradeType is parsed into ETModel.LodeCondType by QueryEnum; UpgradeValue is a separate
        /// int read alongside it.
        /// </summary>
        public override ETModel.LodeCondType UpgradeType
        {
            get
            {
                // For example, reading UpgradeType through a LodeConfig variable dispatches here
                // and loads all eleven columns before returning m_UpgradeType.
                Initialize();
                return m_UpgradeType;
            }
            protected set
            {
               	m_UpgradeType = value;
            }
        
        }

        protected int m_UpgradeValue;
        public override int UpgradeValue
        {
            get
            {
                Initialize();
                return m_UpgradeValue;
            }
            protected set
            {
               	m_UpgradeValue = value;
            }
        
        }

        protected int m_Challenge;
        /// <summary>
        /// Challenge is an int override like the others, and its first read also loads the whole
        /// row.
        /// </summary>
        public override int Challenge
        {
            get
            {
                Initialize();
                return m_Challenge;
            }
            protected set
            {
               	m_Challenge = value;
            }
        
        }

        protected ETModel.ItemType m_BonusType1;
        /// <summary>
        /// The two reward triples are ordinary properties ordered type, amount, id, and only a
        /// LodeEmblemCoinConfig reference reaches them.
        /// </summary>
        public ETModel.ItemType BonusType1
        {
            get
            {
                Initialize();
                return m_BonusType1;
            }
            protected set
            {
               	m_BonusType1 = value;
            }
        
        }

        protected int m_BonusNum1;
        public int BonusNum1
        {
            get
            {
                Initialize();
                return m_BonusNum1;
            }
            protected set
            {
               	m_BonusNum1 = value;
            }
        
        }

        protected int m_BonusId1;
        public int BonusId1
        {
            get
            {
                Initialize();
                return m_BonusId1;
            }
            protected set
            {
               	m_BonusId1 = value;
            }
        
        }

        protected ETModel.ItemType m_BonusType2;
        public ETModel.ItemType BonusType2
        {
            get
            {
                Initialize();
                return m_BonusType2;
            }
            protected set
            {
               	m_BonusType2 = value;
            }
        
        }

        protected int m_BonusNum2;
        public int BonusNum2
        {
            get
            {
                Initialize();
                return m_BonusNum2;
            }
            protected set
            {
               	m_BonusNum2 = value;
            }
        
        }

        protected int m_BonusId2;
        public int BonusId2
        {
            get
            {
                Initialize();
                return m_BonusId2;
            }
            protected set
            {
               	m_BonusId2 = value;
            }
        
        }

        /// <summary>
        /// Sets the inherited m_HasBonus flag to true.
        /// </summary>
        public LodeEmblemCoinConfig()
        {
            m_HasBonus = true;

        }

        /// <summary>
        /// Returns false with no reload once m_Initialized is set. Fields are filled first, and
        /// base.Initialize runs last with its result returned.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
            	return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// The five overrides are set through their setters, which only store the value; the six
        /// bonus values go straight into fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
           
            Type = QueryInt("Type");
            Icon = QueryString("Icon");
            UpgradeType = QueryEnum<ETModel.LodeCondType>("UpgradeType");
            UpgradeValue = QueryInt("UpgradeValue");
            Challenge = QueryInt("Challenge");
            m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusType2 = QueryEnum<ETModel.ItemType>("BonusType2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId2 = QueryInt("BonusId2");
        }
    }
}
