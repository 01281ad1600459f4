/*
 * Loads shop rows from Theme/IceSnowShopConfig through a client config category that exposes
 * itself as Instance once base.EndInit returns. A row carries integer columns Loops, No, Group,
 * Reset, Cond and Worth, an Icon string, two integer arrays (CostItems and CostNums) and one bonus
 * pair. Each getter runs Initialize first, which fills every field from the row and then calls
 * ThemeConfig.Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(AppType.Client)]
	public class IceSnowShopConfigCategory : ThemeConfigCategory
    {
		/// <summary>
		/// Null until EndInit has completed.
		/// </summary>
		public static IceSnowShopConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(IceSnowShopConfig);}
		}

		public override string ConfigFile
		{
			get { return "Theme/IceSnowShopConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}


	/// <summary>
	/// Unlike the other rows, this one holds integer arrays, read with QueryIntArrayS, alongside
	/// scalar columns.
	/// </summary>
	public class IceSnowShopConfig : ThemeConfig
    {
		protected int m_Loops;

		protected int m_No;

		protected int m_Group;

		protected int m_Reset;

		protected int m_Cond;

		protected string m_Icon;

		protected int m_Worth;

		/// <summary>
		/// The array getters return the stored array itself, not a copy, so an element changed by
		/// one caller is seen by every later reader.
		/// </summary>
		protected int[] m_CostItems;

		protected int[] m_CostNums;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		public override int Loops
		{
			get
			{
				Initialize();
				return m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}


		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
			}
		}


		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}


		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			}
			protected set
			{
				m_Reset = value;
			}
		}


		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}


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


		public override int Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			}
			protected set
			{
				m_Worth = value;
			}
		}


		public override int[] CostItems
		{
			get
			{
				Initialize();
				return m_CostItems;
			}
			protected set
			{
				m_CostItems = value;
			}
		}


		public override int[] CostNums
		{
			get
			{
				Initialize();
				return m_CostNums;
			}
			protected set
			{
				m_CostNums = value;
			}
		}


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


		/// <summary>
		/// Sets the inherited m_HasBonus flag to true on every instance during construction.
		/// </summary>
		public IceSnowShopConfig() { m_HasBonus = true; }

		/// <summary>
		/// Once m_Initialized is set, returns false and leaves the fields as they are. Otherwise it
		/// loads them and returns the base result.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep this method separate and unoptimized. CostItems and
		/// CostNums are read as two independent arrays. Nothing here checks that they are the same
		/// length.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Icon = QueryString("Icon");
			Worth = QueryInt("Worth");
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
