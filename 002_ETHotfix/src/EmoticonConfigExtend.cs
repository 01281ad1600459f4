/*
 * Emoticon table rows are grouped, filtered and checked against a player here. After loading,
 * EmoticonConfigCategory publishes itself as Instance and builds an index from group to row IDs
 * that skips disabled rows. Its list queries scan all rows. Each row's IsAvailable decides
 * visibility, IsUnlocked decides ownership, and CanSend requires both. A row unlocks through a
 * figure item whose skin leads to a dress config, so the figure item, unit dress, unit and item
 * open categories must be loaded before these checks run. Row fields are read from the table on
 * first property access.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class EmoticonConfigCategory : ACategory<EmoticonConfig>
	{
		/// <summary>
		/// Maps a group number to the IDs of enabled rows in that group; it is filled once in
		/// OnInitialized.
		/// </summary>
		protected Dictionary<int, List<int>> m_Groups;

		public static EmoticonConfigCategory Instance;

        public override Type ConfigType
        {
			get { return typeof(EmoticonConfig); }
        }
        public override string ConfigFile
        {
			get { return "EmoticonConfig"; }
        }
        public override void EndInit()
        {
			base.EndInit();
			// Instance is assigned only after base initialization finishes, so code that reads it
			// earlier sees null or a previous category.
			Instance = this;
        }
        protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Groups = new Dictionary<int, List<int>>();
			foreach (var config in dict.Values)
            {
				// Disabled rows never enter the group index, so GetGroup excludes them for any
				// nonzero group.
				if (config.Disable)
					continue;
				CollectionHelper.Add(m_Groups, config.Group, config.Id);
			}
		}
		/// <summary>
		/// 获取表情分组内ID
		/// </summary>
		/// <param name="group"></param>
		/// <returns></returns>
		public List<int> GetGroup(int group)
		{
			// Group 0 means every row: this returns all keys, disabled ones included, as a new
			// list in dictionary order.
			if (group == 0)
				return dict.Keys.ToList();
			return CollectionHelper.Get(m_Groups, group);
		}
		/// <summary>
		/// 获取表情分组可见的ID
		/// </summary>
		/// <param name="group"></param>
		/// <param name="player"></param>
		/// <returns></returns>
		public List<int> GetVisibleGroup(int group, Player player)
		{
			List<int> list = new List<int>();
			foreach (var config in dict.Values)
			{
				// Group 0 again means no group filter, but IsAvailable still rejects rows whose
				// Group is 0 or below.
				if (group != 0 && config.Group != group)
					continue;
				if (!config.IsAvailable(player))
					continue;
				list.Add(config.Id);
			}
			// The result is sorted ascending, so IDs found as 7, 3, 5 come back as 3, 5, 7.
			list.Sort();
			return list;
		}
		/// <summary>
		/// 获取解锁套装的表情合集
		/// </summary>
		/// <returns></returns>
		public List<int> GetDressPackage(int dressId)
        {
			List<int> list = new List<int>();
            
			foreach (var config in dict.Values)
			{
				var dres = config.GetUnlockDress();
				// Only enabled rows whose unlock chain resolves to the requested dress are kept;
				// rows with no unlock dress are skipped.
				if(config.Disable || dres is null || dres.Id !=  dressId)
					continue;
				list.Add(config.Id);
			}
			list.Sort();
			
			return list;
		}
		/// <summary>
		/// 是否能使用
		/// </summary>
		/// <param name="id"></param>
		/// <param name="player"></param>
		public bool CanSend(int id, Player player)
        {
			// An unknown id yields a null config, so CanSend returns false.
			var config = Get(id);
			if(config is null)
				return false;
			if (!config.IsAvailable(player))
				return false;
			if (!config.IsUnlocked(player))
				return false;
			return true;
		}
	}

    public class EmoticonConfig : IConfig
	{
		private string m_PackageKey;
		protected int m_Group;
		protected string m_Name;
		protected int m_UnlockType;
		protected int m_UnlockValue;
		protected bool m_Disable;


		/// <summary>
		/// The key is built once on first read and cached; UnlockType 1 with UnlockValue 20 gives
		/// "1:20".
		/// </summary>
		public string PackageKey
        {
            get
            {
				if (m_PackageKey == null)
					m_PackageKey = $"{UnlockType}:{UnlockValue}";
				return m_PackageKey;
            }
        }
		/// <summary>
		/// 获取解锁皮肤
		/// </summary>
		/// <returns></returns>
		public UnitDressConfig GetUnlockDress()
        {
			// Only figure-item unlocks with a positive value can lead to a dress; a missing or
			// disabled figure item, or one that is not a skin, also returns null.
			if (UnlockType != EmoticonUnlock.FigureItem || UnlockValue <= 0)
				return null;
			var unlockConfig = FigureItemConfigCategory.Instance.Get(UnlockValue);
			if (unlockConfig is null || unlockConfig.Disable || unlockConfig.ChildType != UnitDressType.Skin)
				return null;
			
			var dressConfig = UnitDressConfigCategory.Instance.Get(unlockConfig.UnitId);
			return dressConfig;
		}
		/// <summary>
		/// 玩家是否可见
		/// </summary>
		/// <param name="player"></param>
		/// <returns></returns>
		public bool IsAvailable(Player player)
        {
			// Disabled rows and rows without a positive group are hidden from every player.
			if (Disable || Group <= 0)
				return false;
			// Rows with no unlock condition are visible even when player is null.
			if(UnlockType == EmoticonUnlock.None)
				return true;
			var dressConfig = GetUnlockDress();
			if (player is null || dressConfig is null || player.IsInReviewHide)
				return false;
			if (UnitConfigCategory.Instance.IsUnitDisable(dressConfig.UnitID, player))
				return false;
			// The last gate is whether the item open table enables this row's unlock value.
			return ItemOpenConfigCategory.Instance.IsEnable(UnlockValue);
        }
		/// <summary>
		/// 是否解锁
		/// </summary>
		/// <param name="player"></param>
		/// <returns></returns>
		public bool IsUnlocked(Player player)
		{
			if (Disable)
				return false;
			if (UnlockType == EmoticonUnlock.None)
				return true;
			// Ownership is looked up in the player profile by the dress save key.
			var dressConfig = GetUnlockDress();
			if (dressConfig is null || player is null || player.Role is null)
				return false;
			
			return player.Profile.GetHaveDress(dressConfig.SaveKey);
		}
		/// <summary>
		/// 无条件
		/// </summary>
		/// <returns></returns>
		public bool IsUnlock()
        {
            // Only UnlockType None counts as unlocked here, and no player state is consulted.
            switch (UnlockType)
            {
				case EmoticonUnlock.None:
					return true;
			}
			return false;
		}
		public bool IsUnlock(Legion legion)
        {
			return true;
		}

		public int Group
		{
			get
			{
				// Every getter calls Initialize first, so the columns are read on first access and
				// later calls return early.
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}
		public string Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		public int UnlockType
		{
			get
			{
				Initialize();
				return m_UnlockType;
			}
			protected set
			{
				m_UnlockType = value;
			}
		}
		public int UnlockValue
		{
			get
			{
				Initialize();
				return m_UnlockValue;
			}
			protected set
			{
				m_UnlockValue = value;
			}
		}
		public bool Disable
		{
			get
			{
				Initialize();
				return m_Disable;
			}
			protected set
			{
				m_Disable = value;
			}
		}

		public EmoticonConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Once initialized, this returns false without rereading; otherwise it fills the
			// fields before the base marks the row initialized.
			if (m_Initialized)
				return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each field is read from the table column of the same name.
			m_Group = QueryInt("Group");
			m_Name = QueryString("Name");
			m_UnlockType = QueryInt("UnlockType");
			m_UnlockValue = QueryInt("UnlockValue");
			m_Disable = QueryBoolean("Disable");
		}
	}

	public class EmoticonUnlock
    {
		public const int None = 0;
		public const int FigureItem = 1;
	}
}
