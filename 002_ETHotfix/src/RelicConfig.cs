/*
 * Holds relic rows and picks the next relic a role should receive, ordered by guard value.
 * OnInitialized maps each enabled relic's positive Guard value to its relic id and keeps those
 * guard values sorted ascending. GetGuardValue, BuildGuardItem and GetGuardItemList all walk that
 * sorted list from the lowest guard up. RelicConfig also packs a hero id and a star count into one
 * int.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    	[Config]
	public class RelicConfigCategory : ACategory<RelicConfig>
	{
		/// <summary>
		/// Maps guard value to relic id. If two enabled relics share a Guard value, Add throws
		/// during initialization.
		/// </summary>
		private Dictionary<int, int> m_GuardItems;
		private List<int> m_GuardList;
		public static RelicConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_GuardItems = new Dictionary<int, int>();
			foreach (var item in this.dict.Values)
			{
				// Disabled rows and rows with Guard 0 or less never join the guard sequence.
				if (!item.Disable && item.Guard > 0)
				{
					m_GuardItems.Add(item.Guard, item.Id);
				}
			}

			m_GuardList = m_GuardItems.Keys.ToList();
			m_GuardList.Sort();
		}

		/// <summary>
		/// Returns the lowest guard value whose relic the role lacks. With guards 10, 20 and 30, a
		/// role owning only the relic at 10 gets 20, and a role owning all three gets 30.
		/// </summary>
		public int GetGuardValue(Role role)
		{
			foreach (var item in m_GuardList)
			{
				// 按照存护值从最低的判断起，用 value 再查到文物ID
				int relicID = m_GuardItems[item];
				if (!role.HasRelic(relicID))
				{
					return item;
				}
			}

			// 什么都没有，返回最大存护值
			return m_GuardList[m_GuardList.Count - 1];
		}

		/// <summary>
		/// 构建下一次召唤的存护道具
		/// </summary>
		/// <returns></returns>
		public int BuildGuardItem(Role role)
		{
			// Zero marks that no unowned relic has been found yet.
			int itemId = 0;
            // 按照存护值从低到高，找到第一个没有召唤的宝贝
			foreach (var item in m_GuardList)
			{
				// 按照存护值从最低的判断起，用 value 再查到文物ID
				int relicID = m_GuardItems[item];
				if (!role.HasRelic(relicID))
				{
					itemId = relicID;
					break;
				}
			}

			// 全抽满了，给第一个道具
			if (itemId == 0)
            {

				// When every guard relic is owned, the fixed item id 1034 is returned.
				itemId = 1034;
			}

			// 返回道具
			return itemId;
		}

		public int GetDrawItem(Role role)
		{
			int item = role.Profile.RelicDrawItem;
			// A stored draw item of 0 means none is set, so the relic with the lowest guard value
			// is used instead.
			if (item == 0)
			{
				item = m_GuardItems.GetValue(m_GuardList[0]);
			}

			return item;
		}

		public List<int> GetGuardItemList( )
		{
			// Relic ids in ascending guard order, returned as a new list.
			List<int> items = new List<int>();
			for (int i = 0; i < m_GuardList.Count; ++i)
			{
				items.Add(m_GuardItems[m_GuardList[i]]);
			}

			return items;
		}

		public override Type ConfigType
		{
			get { return typeof(RelicConfig);  }
		}

		public override string ConfigFile
		{
			get
			{
				return "RelicConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
    
	public class RelicConfig : IConfig
	{
		public const int MAX_FIGURE = 3;

		public const int DrawToken = 50001;

        public const int Explore = 50002;

        public const int Box = 50003;

        public const int Hammer = 50004;

		// 为了减少数据流量，把英雄ID和星级写在一起，高16用于表示星级，低16位用于表示英雄ID
        public static int BuildFigure(int id, int star)
        {
	        // Example: id 1005 and star 3 give 3 * 65536 + 1005 = 197613. The id must fit in 16
	        // bits, or its high bits merge with the star.
	        return id | (star << (sizeof(ushort) * 8));
        }

        public static (int id, int star) ParseFigure(int figure)
        {
	        // Reverses BuildFigure: 197613 gives id 197613 & 65535 = 1005 and star 197613 >> 16 =
	        // 3.
	        return (figure & ushort.MaxValue, figure >> (sizeof(ushort) * 8));
        }
		
		protected string m_Name;

		protected ItemType m_ItemType;

		protected int m_Icon;

		protected int m_Quality;

		protected int m_Guard;

		protected bool m_Disable;

		public string Name
		{
			get { Initialize(); return m_Name; }
			protected set { m_Name = value; }
		}

		public ItemType ItemType
		{
			get { Initialize(); return m_ItemType; }
			protected set { m_ItemType = value; }
		}

		public int Icon
		{
			get { Initialize(); return m_Icon; }
			protected set { m_Icon = value; }
		}

		public int Quality
		{
			get { Initialize(); return m_Quality; }
			protected set { m_Quality = value; }
		}

		public int Guard
		{
			get { Initialize(); return m_Guard; }
			protected set { m_Guard = value; }
		}

		public bool Disable
		{
			get { Initialize(); return m_Disable; }
			protected set { m_Disable = value; }
		}

		public RelicConfig()
		{
			m_HasBonus = false;
		}
		
		public override bool Initialize()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			m_Name = QueryString( @"Name" );
			m_ItemType = QueryEnum<ItemType>( @"ItemType" );
			m_Icon = QueryInt( @"Icon" );
			m_Quality = QueryInt( @"Quality" );
			m_Guard = QueryInt( @"Guard" );
			m_Disable = QueryBoolean( @"Disable" );
		}
	}
}
