/*
 * Defines the market display table on the theme-assign bases. Rows hold Group, Type and ItemId
 * plus two array columns: Output as ints and Output2 as Fix64 values. The category loads
 * Theme/MarketDisplayConfig and publishes itself as Instance after base.EndInit. Each row reads
 * all five columns on its first getter call.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class MarketDisplayConfigCategory : ThemeAssignConfigCategory
	{
		public static MarketDisplayConfigCategory Instance;

		public override Type ConfigType { get => typeof(MarketDisplayConfig); }
		public override string ConfigFile { get => "Theme/MarketDisplayConfig"; }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class MarketDisplayConfig : ThemeAssignConfig
	{
		protected int m_Group;
		protected int m_Type;
		protected int m_ItemId;
		protected int[] m_Output;
		protected Fix64[] m_Output2;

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
		public override int ItemId
		{
			get
			{
				Initialize();
				return m_ItemId;
			}
			protected set
			{
				m_ItemId = value;
			}
		}
		public override int[] Output
		{
			get
			{
				Initialize();
				// Returns the stored array itself, not a copy, so a caller that writes into it
				// changes this row's data for every later reader.
				return m_Output;
			}
			protected set
			{
				m_Output = value;
			}
		}
		public override Fix64[] Output2
		{
			get
			{
				Initialize();
				return m_Output2;
			}
			protected set
			{
				m_Output2 = value;
			}
		}
		public MarketDisplayConfig()
		{
			// Display rows carry no bonus columns.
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
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = QueryInt("Group");
			Type = QueryInt("Type");
			ItemId = QueryInt("ItemId");
			Output = QueryIntArrayS("Output");
			// Output2 is read with the Fix64 array query, so its elements stay fixed-point values.
			Output2 = QueryFix64ArrayS("Output2");
		}
	}
}
