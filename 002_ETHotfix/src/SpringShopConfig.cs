/*
 * Groups spring shop rows by their Group value into ThemeGroupData objects, and keeps both a map
 * and a list of the groups. The row class extends ThemeConfig with reset, condition, icon, cost
 * arrays and one bonus. OnInitialized builds the groups after the base load. The getters read
 * them, and EndInit publishes the static Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AppType.Client | AppType.Server | AppType.ToolsOnline)]
	public class SpringShopConfigCategory: ThemeConfigCategory
	{
		/// <summary>
		/// Built once from m_Groups.Values at the end of OnInitialized. Groups made later would not
		/// appear here.
		/// </summary>
		private List<ThemeGroupData> m_List;

		private Dictionary<int, ThemeGroupData> m_Groups;

		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_Groups = new Dictionary<int, ThemeGroupData>();
			foreach (var config in dict.Values)
			{
				// The first row seen with a Group value creates its ThemeGroupData, whose Id is
				// taken from that row's Group.
				if (!m_Groups.TryGetValue(config.Group, out ThemeGroupData group))
				{
					group = ThemeGroupData.Create(config);
					m_Groups[config.Group] = group;
				}
				// The cast throws if a value is not a SpringShopConfig. Rows are added to their
				// group in the base dict's order.
				group.Add((SpringShopConfig)config);
			}
			m_List = m_Groups.Values.ToList();
		}

		/// <summary>
		/// Returns the stored list itself, so changes made by a caller alter what later callers
		/// see.
		/// </summary>
		public List<ThemeGroupData> GetGroups() => m_List;

		public ThemeGroupData GetGroup(int group) => CollectionHelper.GetValue(m_Groups, group);

		public override Type ConfigType => typeof(SpringShopConfig);
		public override string ConfigFile => "Theme/SpringShopConfig";

		public static SpringShopConfigCategory Instance;

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	
	/// <summary>
	/// One shop row: it overrides the ThemeConfig members it fills and adds a single bonus.
	/// </summary>
	public class SpringShopConfig: ThemeConfig
	{
		protected int m_Loops;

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

		protected int m_No;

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

		protected int m_Group;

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

		protected int m_Reset;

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

		protected int m_Cond;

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

		protected int m_Cond2;

		public override int Cond2
		{
			get
			{
				Initialize();
				return m_Cond2;
			}
			protected set
			{
				m_Cond2 = value;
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

		/// <summary>
		/// Read with QueryIntArrayS. Its length is not checked against CostNums here.
		/// </summary>
		protected int[] m_CostItems;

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

		protected int[] m_CostNums;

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

		/// <summary>
		/// 奖励 - 物品ID
		/// </summary>
		protected int m_BonusId1;

		/// <summary>
		/// 奖励 - 物品ID
		/// </summary>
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

		/// <summary>
		/// 奖励 - 物品数量
		/// </summary>
		protected int m_BonusNum1;

		/// <summary>
		/// 奖励 - 物品数量
		/// </summary>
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
		/// Setting m_HasBonus to true marks these rows as carrying BonusId1 and BonusNum1.
		/// </summary>
		public SpringShopConfig ()
		{
			 m_HasBonus = true;
		}

		/// <summary>
		/// Returns false once m_Initialized is set, so repeated getter calls skip reloading.
		/// </summary>
		public override bool Initialize ()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields ();
			return base.Initialize ();
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields ()
		{
			// The overridden members are assigned through their setters. Those setters do not call
			// Initialize, so there is no recursion. BonusId1 and BonusNum1 are written to their
			// fields directly.
			Loops = QueryInt ("Loops");
			No = QueryInt ("No");
			Group = QueryInt ("Group");
			Reset = QueryInt ("Reset");
			Cond = QueryInt ("Cond");
			Cond2 = QueryInt ("Cond2");
			Icon = QueryString ("Icon");
			CostItems = QueryIntArrayS ("CostItems");
			CostNums = QueryIntArrayS ("CostNums");
			m_BonusId1 = QueryInt ("BonusId1");
			m_BonusNum1 = QueryInt ("BonusNum1");
		}
	}
}
