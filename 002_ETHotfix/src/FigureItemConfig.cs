/*
 * Describes one figure item row and answers questions about it: which attributes it adds, which
 * unit it links to, whether it is unlocked, and how its time limit resolves. Each property getter
 * calls Initialize, so the first read fills every m_ field from the row. The helpers read through
 * the properties and therefore never see unloaded values. The helpers consult
 * UnitDressConfigCategory, Legion and the player's activities, and FigureItemConfigCategory uses
 * them to filter its groups. The integer constants are fixed default item ids, such as InitIcon,
 * which the category substitutes for an id of zero.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;
using ETModel;

namespace ETHotfix
{
	public class FigureItemConfig : IConfig
	{
		#region 字段
		    public const int InitIcon = 30001;
        public const int InitImage = 80001;
        public const int InitHead = 36001;
        public const int VipHead = 36048;
        public const int InitChat = 37001;
        public const int VipChat = 37006;
        public const int InitLegion = 38001;
        public const int InitAppellation = 60001;
        
		protected String m_Name;
		protected ItemType m_ItemType;
		protected Int32 m_ChildType;
		protected Int32 m_UnitId;
		protected Int32 m_Icon;
		protected String m_TColor;
		protected String m_BColor;
		protected String m_SColor;
		protected Int32 m_UnlockType;
		protected Int32 m_UnlockValue;
		protected Int32 m_Quality;
		protected Int32 m_TimeLimitType;
		protected Int32 m_TimeLimit;
		protected String m_Attr1;
		protected Single m_AttrValue1;
		protected String m_Attr2;
		protected Single m_AttrValue2;
		protected Boolean m_Disable;
		protected Int32 m_Sort;
		protected Boolean m_IsEffect;
		protected Boolean m_IsOld;
		protected Boolean m_CantFlip;
		#endregion
		
		#region 属性
		/// <summary>
		/// Adds up to two attribute entries to the caller's dictionary and skips any slot whose
		/// attribute name is null. The float values are converted to Fix64 before AddValue.
		/// </summary>
		public void AppendAttrs(Dictionary<string, Fix64> attrs)
		{
			if (Attr1 != null)
			{
				attrs.AddValue(Attr1, (Fix64)AttrValue1);
			}
			if (Attr2 != null)
			{
				attrs.AddValue(Attr2, (Fix64)AttrValue2);
			}
		}

		/// <summary>
		/// Resolves the unit this item points at. A non-positive UnitId gives 0, a UnitId that has
		/// a dress config gives that dress's UnitID, and any other UnitId is returned as is. For
		/// example, UnitId 5 with a dress config whose UnitID is 3 yields 3, and UnitId 5 with no
		/// dress config yields 5.
		/// </summary>
		public int GetLinkUnitId()
		{
			if (UnitId <= 0) return 0;
			var dressConfig = UnitDressConfigCategory.Instance.Get(UnitId);
			return dressConfig?.UnitID ?? UnitId;
		}
		
		/// <summary>
		/// The no-argument form treats only FigureUnlock.None as unlocked, so any legion-based
		/// unlock type returns false here.
		/// </summary>
		public bool IsUnlock()
		{
			return UnlockType == FigureUnlock.None;
		}

		/// <summary>
		/// A legion level unlock compares the legion's level against UnlockValue; for example,
		/// level 4 against UnlockValue 5 gives false. A legion bonus unlock asks the legion by this
		/// item's Id. Any other UnlockType, including None, counts as unlocked, and legion is read
		/// only for the two legion types.
		/// </summary>
		public bool IsUnlock(Legion legion)
		{
			switch (UnlockType)
			{
				case FigureUnlock.LegionLevel:
					return legion.Level >= UnlockValue;
				case FigureUnlock.LegionBonus:
					return legion.CheckBonusIcon(Id);
			}
			return true;
		}
		
		/// <summary>
		/// TimeLimitType 1 returns TimeLimit itself, and type 2 treats TimeLimit as an activity id
		/// and returns that activity's reset time. A missing activity, type 0 or any other type
		/// gives 0.
		/// </summary>
		public long GetTimeLimitValue(Player player)
		{
			switch (TimeLimitType)
			{
				case 1:
					return TimeLimit;
				case 2:
					var activity = player.Role.GetActivity(TimeLimit);
					if (activity != null)
					{
						return activity.GetResetTime();
					}
					break;
			}

			return 0;
		}

		/// <summary>
		/// Any nonzero TimeLimitType counts here, including types that GetTimeLimitValue does not
		/// handle.
		/// </summary>
		public bool IsTimeLimit()
		{
			return TimeLimitType != 0;
		}
		
		public String Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
		public ItemType ItemType { get { Initialize(); return m_ItemType; } protected set { m_ItemType = value; } }
		public Int32 ChildType { get { Initialize(); return m_ChildType; } protected set { m_ChildType = value; } }
		public Int32 UnitId { get { Initialize(); return m_UnitId; } protected set { m_UnitId = value; } }
		public Int32 Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
		public String TColor { get { Initialize(); return m_TColor; } protected set { m_TColor = value; } }
		public String BColor { get { Initialize(); return m_BColor; } protected set { m_BColor = value; } }
		public String SColor { get { Initialize(); return m_SColor; } protected set { m_SColor = value; } }
		public Int32 UnlockType { get { Initialize(); return m_UnlockType; } protected set { m_UnlockType = value; } }
		public Int32 UnlockValue { get { Initialize(); return m_UnlockValue; } protected set { m_UnlockValue = value; } }
		public Int32 Quality { get { Initialize(); return m_Quality; } protected set { m_Quality = value; } }
		public Int32 TimeLimitType { get { Initialize(); return m_TimeLimitType; } protected set { m_TimeLimitType = value; } }
		public Int32 TimeLimit { get { Initialize(); return m_TimeLimit; } protected set { m_TimeLimit = value; } }
		public String Attr1 { get { Initialize(); return m_Attr1; } protected set { m_Attr1 = value; } }
		public Single AttrValue1 { get { Initialize(); return m_AttrValue1; } protected set { m_AttrValue1 = value; } }
		public String Attr2 { get { Initialize(); return m_Attr2; } protected set { m_Attr2 = value; } }
		public Single AttrValue2 { get { Initialize(); return m_AttrValue2; } protected set { m_AttrValue2 = value; } }
		public Boolean Disable { get { Initialize(); return m_Disable; } protected set { m_Disable = value; } }
		public Int32 Sort { get { Initialize(); return m_Sort; } protected set { m_Sort = value; } }
		public Boolean IsEffect { get { Initialize(); return m_IsEffect; } protected set { m_IsEffect = value; } }
		public Boolean IsOld { get { Initialize(); return m_IsOld; } protected set { m_IsOld = value; } }
		public Boolean CantFlip { get { Initialize(); return m_CantFlip; } protected set { m_CantFlip = value; } }
		#endregion
		
		#region 方法

		public FigureItemConfig()
		{
			// Marks the row as carrying no bonus, unlike FeatureCardConfig.
			m_HasBonus = false;
		}

		#region 构建 / 销毁 / 初始化

		/// <summary>
		/// Uses the same guard as the other configs: a repeat call returns false, and a first call
		/// fills the fields before base.Initialize.
		/// </summary>
		public override Boolean Initialize()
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
			m_Name = QueryString( "Name");
			// ItemType is parsed as an enum and the attribute values as floats. The other columns
			// are read as int, string or bool.
			m_ItemType = QueryEnum<ItemType>( "ItemType");
			m_ChildType = QueryInt( "ChildType");
			m_UnitId = QueryInt( "UnitId");
			m_Icon = QueryInt( "Icon");
			m_TColor = QueryString( "TColor");
			m_BColor = QueryString( "BColor");
			m_SColor = QueryString( "SColor");
			m_UnlockType = QueryInt( "UnlockType");
			m_UnlockValue = QueryInt( "UnlockValue");
			m_Quality = QueryInt( "Quality");
			m_TimeLimitType = QueryInt( "TimeLimitType");
			m_TimeLimit = QueryInt( "TimeLimit");
			m_Attr1 = QueryString( "Attr1");
			m_AttrValue1 = QueryFloat( "AttrValue1");
			m_Attr2 = QueryString( "Attr2");
			m_AttrValue2 = QueryFloat( "AttrValue2");
			m_Disable = QueryBoolean( "Disable");
			m_Sort = QueryInt( "Sort");
			m_IsEffect = QueryBoolean( "IsEffect");
			m_IsOld = QueryBoolean( "IsOld");
			m_CantFlip = QueryBoolean( "CantFlip");
		}

		#endregion
		#endregion
	}
}
