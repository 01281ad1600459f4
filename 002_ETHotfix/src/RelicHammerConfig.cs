/*
 * Loads the RelicHammerConfig table and exposes each row's Type together with two int arrays,
 * Items and Nums, read with QueryIntArrayS. RelicHammerConfigCategory names the file and row type
 * and sets the static Instance after EndInit. Each row's getters load all three values on first
 * access.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.ClientH | AppType.ClientM | AppType.Server))]
	public class RelicHammerConfigCategory: ACategory<RelicHammerConfig>
	{
		public static RelicHammerConfigCategory Instance;
	
		public override Type ConfigType
		{
			get { return typeof (RelicHammerConfig); }
		}

		public override string ConfigFile
		{
			get { return "RelicHammerConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Items and Nums are loaded as two independent arrays. Code that pairs them by index has to
	/// handle the case where their lengths differ.
	/// </summary>
	public class RelicHammerConfig: IConfig
    {
		protected int m_Type;
        protected int[] m_Items;
        protected int[] m_Nums;

		public int Type
		{
			get
			{
				Initialize();
				return m_Type;
			}

			protected set { m_Type = value; }
		}

		public int[] Items
		{
			get
			{
				Initialize();
				return m_Items;
			}

			protected set { m_Items = value; }
		}

		public int[] Nums
		{
			get
			{
				Initialize();
				return m_Nums;
			}

			protected set { m_Nums = value; }
		}

		public RelicHammerConfig()
        {
			m_HasBonus = false;
		}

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
			m_Type = QueryInt("Type");
            m_Items = QueryIntArrayS("Items");
            m_Nums = QueryIntArrayS("Nums");
		}
	}
}
