/*
 * Loads "Theme/WishDrawPropConfig_150" into an ACategory of WishDrawPropConfig_150 rows. Each row
 * has six integer columns, a float Prop and two boolean flags. Unlike most rows in this program,
 * its Initialize reads the columns inline rather than through a separate helper. Every getter
 * calls Initialize, so the nine columns are read on the first access to any property.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class WishDrawPropConfig_150Category : ACategory<WishDrawPropConfig_150>
	{
		/// <summary>
		/// Assigned only after base.EndInit, so it is null while the category is still loading.
		/// </summary>
		public static WishDrawPropConfig_150Category Instance;
		public override Type ConfigType { get { return typeof(WishDrawPropConfig_150); } }
		public override string ConfigFile { get { return "Theme/WishDrawPropConfig_150"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class WishDrawPropConfig_150 : IConfig
	{
		protected int m_Group;
		public int Group 
		{ 
			get
			{
				Initialize();
				return this.m_Group;
			}
			protected set
			{
				this.m_Group = value;
			}
		}
		protected int m_Pool;
		public int Pool 
		{ 
			get
			{
				Initialize();
				return this.m_Pool;
			}
			protected set
			{
				this.m_Pool = value;
			}
		}
		protected int m_ItemId;
		public int ItemId 
		{ 
			get
			{
				Initialize();
				return this.m_ItemId;
			}
			protected set
			{
				this.m_ItemId = value;
			}
		}
		protected int m_Num;
		public int Num 
		{ 
			get
			{
				Initialize();
				return this.m_Num;
			}
			protected set
			{
				this.m_Num = value;
			}
		}
		protected int m_Threshold;
		public int Threshold 
		{ 
			get
			{
				Initialize();
				return this.m_Threshold;
			}
			protected set
			{
				this.m_Threshold = value;
			}
		}
		protected int m_Weight;
		public int Weight 
		{ 
			get
			{
				Initialize();
				return this.m_Weight;
			}
			protected set
			{
				this.m_Weight = value;
			}
		}
		/// <summary>
		/// Parsed with QueryFloat, so this value is a float, not an int or Fix64.
		/// </summary>
		protected float m_Prop;
		public float Prop 
		{ 
			get
			{
				Initialize();
				return this.m_Prop;
			}
			protected set
			{
				this.m_Prop = value;
			}
		}
		protected bool m_IsShow;
		public bool IsShow 
		{ 
			get
			{
				Initialize();
				return this.m_IsShow;
			}
			protected set
			{
				this.m_IsShow = value;
			}
		}
		protected bool m_IsBroadcast;
		public bool IsBroadcast 
		{ 
			get
			{
				Initialize();
				return this.m_IsBroadcast;
			}
			protected set
			{
				this.m_IsBroadcast = value;
			}
		}
		/// <summary>
		/// Sets the inherited m_HasBonus flag to false at construction.
		/// </summary>
		public WishDrawPropConfig_150()
		{
			this.m_HasBonus = false;
		}
		/// <summary>
		/// Once m_Initialized is true it returns false and the fields keep their first values. On
		/// the first call it fills all nine fields in declaration order, then returns
		/// base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			this.m_Group = QueryInt("Group");
			this.m_Pool = QueryInt("Pool");
			this.m_ItemId = QueryInt("ItemId");
			this.m_Num = QueryInt("Num");
			this.m_Threshold = QueryInt("Threshold");
			this.m_Weight = QueryInt("Weight");
			this.m_Prop = QueryFloat("Prop");
			// The two flags are read with QueryBoolean, the only non-numeric columns in this row.
			this.m_IsShow = QueryBoolean("IsShow");
			this.m_IsBroadcast = QueryBoolean("IsBroadcast");
			return base.Initialize();
		}


	}
}
