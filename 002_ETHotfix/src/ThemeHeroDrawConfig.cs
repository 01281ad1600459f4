/*
 * Declares a row type read from "Theme/ThemeHeroDrawConfig", and its loading category, which
 * derives from the general theme category rather than a task or chapter one. The category names
 * the type and path and sets Instance after base EndInit. A row keeps fourteen columns, among them
 * three strings (Name, Product, Icon). It fills them on the first getter call through Initialize,
 * then hands off to the base Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class ThemeHeroDrawConfigCategory : ThemeConfigCategory
    {
        /// <summary>
        /// Null until EndInit finishes. A second category object finishing later would replace it.
        /// </summary>
        public static ThemeHeroDrawConfigCategory Instance;

        public override System.Type ConfigType
        {
            get { return typeof(ThemeHeroDrawConfig); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroDrawConfig"; }
        }

        public override void EndInit()
        {
            // Publishing after base.EndInit means Instance is never assigned if that call throws.
            base.EndInit();
            Instance = this;
        }
    }

    public class ThemeHeroDrawConfig : ThemeConfig
    {
        public ThemeHeroDrawConfig()
        {
            // Sets the inherited bonus flag when the row is built, before any column is read.
            m_HasBonus = true;
		}

        // Auto generated code

        protected int m_Loops;
        protected int m_No;
        protected string m_Name;
        protected int m_Reset;
        protected int m_Cond;
        protected string m_Product;
        protected int m_Price;
        protected string m_Icon;
        /// <summary>
        /// Three BonusId/BonusNum pairs. Their properties are declared here rather than overridden.
        /// </summary>
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;

		/// <summary>
		/// Each getter runs Initialize before returning its field, so touching Loops or any other
		/// property loads the whole row.
		/// </summary>
		public override int Loops
		{
			get { Initialize(); return m_Loops;}
			protected set { m_Loops = value; }
		}

		public override int No
		{
			get { Initialize(); return m_No;}
			protected set { m_No = value; }
		}

		public override string Name
		{
			get { Initialize(); return m_Name;}
			protected set { m_Name = value; }
		}

		public override int Reset
		{
			get { Initialize(); return m_Reset;}
			protected set { m_Reset = value; }
		}

		public override int Cond
		{
			get { Initialize(); return m_Cond;}
			protected set { m_Cond = value; }
		}

		public override string Product
		{
			get { Initialize(); return m_Product;}
			protected set { m_Product = value; }
		}

		public override int Price
		{
			get { Initialize(); return m_Price;}
			protected set { m_Price = value; }
		}

		public override string Icon
		{
			get { Initialize(); return m_Icon;}
			protected set { m_Icon = value; }
		}

		public int BonusId1
		{
			get { Initialize(); return m_BonusId1;}
			protected set { m_BonusId1 = value; }
		}

		public int BonusNum1
		{
			get { Initialize(); return m_BonusNum1;}
			protected set { m_BonusNum1 = value; }
		}

		public int BonusId2
		{
			get { Initialize(); return m_BonusId2;}
			protected set { m_BonusId2 = value; }
		}

		public int BonusNum2
		{
			get { Initialize(); return m_BonusNum2;}
			protected set { m_BonusNum2 = value; }
		}

		public int BonusId3
		{
			get { Initialize(); return m_BonusId3;}
			protected set { m_BonusId3 = value; }
		}

		public int BonusNum3
		{
			get { Initialize(); return m_BonusNum3;}
			protected set { m_BonusNum3 = value; }
		}



#region Initialization

        /// <summary>
        /// Skips all work and returns false if m_Initialized is set. Otherwise it reads the columns
        /// and returns the base Initialize result, which getters ignore.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
		}
		 
        /// <summary>
        /// Keeps the JIT from inlining or optimizing this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Values are written through setters or backing fields only. A getter would call
            // Initialize again before base.Initialize has run.
            Loops = QueryInt("Loops");
			No = QueryInt("No");
			// Name, Product and Icon are read with QueryString. Every other column is read with
			// QueryInt.
			Name = QueryString("Name");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			Icon = QueryString("Icon");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
#endregion
	}
}
