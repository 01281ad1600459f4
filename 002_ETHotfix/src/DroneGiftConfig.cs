/*
 * Pairs a loader category with the row type for drone gift activity entries. The category tells
 * the loader which row type to build and which resource path to read, and once EndInit finishes it
 * publishes itself through the static Instance. Each DroneGiftConfig row fills lazily: any getter
 * calls Initialize, which on the first call copies the columns, including five BonusId/BonusNum
 * pairs, into the protected fields.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class DroneGiftConfigCategory : ActivityConfigCategory
    {
		/// <summary>
		/// Null until EndInit has run; each completed EndInit overwrites it, so it refers to the
		/// most recently finished category of this type.
		/// </summary>
		public static DroneGiftConfigCategory Instance;

		public override System.Type ConfigType
		{
		    get { return typeof(DroneGiftConfig); }
		}

		public override string ConfigFile
		{
		    get { return "Activity/DroneGiftConfig"; }
		}

		/// <summary>
		/// Instance is assigned only after base.EndInit returns, so if the base step throws, the
		/// previous Instance is left in place.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

    public class DroneGiftConfig : ActivityConfig
    {
		protected int m_No;
		protected string m_Name;
		protected int m_Sort;
		protected int m_Reset;
		protected int m_Cond;
		protected string m_Product;
		protected int m_Price;
		protected string m_VipCheck;
		protected int m_VipCond;
		protected int m_VipPrice;
		protected string m_Icon;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;
		protected int m_BonusId5;
		protected int m_BonusNum5;

		/// <summary>
		/// These override ActivityConfig members, so callers holding only the base type still
		/// trigger the lazy load before a field is read.
		/// </summary>
		public override int No{ get{Initialize(); return m_No; } protected set { m_No = value; } }
		public override string Name{ get{Initialize(); return m_Name; } protected set { m_Name = value; } }
		public override int Sort{ get{Initialize(); return m_Sort; } protected set { m_Sort = value; } }
		public override int Reset{ get{Initialize(); return m_Reset; } protected set { m_Reset = value; } }
		public override int Cond{ get{Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public override string Product{ get{Initialize(); return m_Product; } protected set { m_Product = value; } }
		public override int Price{ get{Initialize(); return m_Price; } protected set { m_Price = value; } }
		public override string VipCheck{ get{Initialize(); return m_VipCheck; } protected set { m_VipCheck = value; } }
		public override int VipCond{ get{Initialize(); return m_VipCond; } protected set { m_VipCond = value; } }
		public override int VipPrice{ get{Initialize(); return m_VipPrice; } protected set { m_VipPrice = value; } }
		public override string Icon{ get{Initialize(); return m_Icon; } protected set { m_Icon = value; } }
		/// <summary>
		/// The five bonus slots are declared here, not as overrides, so only code holding a
		/// DroneGiftConfig can read them.
		/// </summary>
		public int BonusId1{ get{Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1{ get{Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		public int BonusId2{ get{Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		public int BonusNum2{ get{Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
		public int BonusId3{ get{Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		public int BonusNum3{ get{Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
		public int BonusId4{ get{Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
		public int BonusNum4{ get{Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
		public int BonusId5{ get{Initialize(); return m_BonusId5; } protected set { m_BonusId5 = value; } }
		public int BonusNum5{ get{Initialize(); return m_BonusNum5; } protected set { m_BonusNum5 = value; } }
        
        public DroneGiftConfig()
        {
            // Set true on this type, which carries the five BonusId/BonusNum pairs; the drone and
            // attribute rows in this document set it false.
            m_HasBonus = true;
        }

        /// <summary>
        /// Once m_Initialized is set this returns false and leaves the fields untouched; the
        /// columns are read only on a call made before that.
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

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
		{
			// The overridden members are assigned through their protected setters, which write the
			// backing field without calling Initialize, so filling the row does not re-enter this
			// method.
			No = QueryInt("No");
			Name = QueryString("Name");
			Sort = QueryInt("Sort");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			VipCheck = QueryString("VipCheck");
			VipCond = QueryInt("VipCond");
			VipPrice = QueryInt("VipPrice");
			Icon = QueryString("Icon");
			// The bonus pairs go straight to the fields; the result is the same as using the
			// setters.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_BonusId5 = QueryInt("BonusId5");
			m_BonusNum5 = QueryInt("BonusNum5");
		}
    }
}
