/*
 * Holds one row of an aid table: a type code, an item id and count, two level values, a times
 * value and a daily limit, all integers. Every public getter calls Initialize. The first call
 * reads each column by name into the protected fields and then defers to base.Initialize, and
 * later calls return false at once.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public class LegionAidConfig : IConfig
    {
        /// <summary>
        /// The type code that LegionAidConfigCategory uses to group rows into AidTypeDict.
        /// </summary>
        protected Int32 m_Type;

        /// <summary>
        /// 物品定义
        /// </summary>
        protected Int32 m_ItemId;

        /// <summary>
        ///  物品数量
        /// </summary>
        protected Int32 m_Count;

        /// <summary>
        ///  等级规则
        /// </summary>
        protected Int32 m_LockLevel;

        /// <summary>
        ///  支援条件
        /// </summary>
        protected Int32 m_PlayerLockLevel;

        /// <summary>
        ///  次数
        /// </summary>
        protected Int32 m_Times;

        /// <summary>
        ///  每日支援次数
        /// </summary>
        protected Int32 m_DailyLimit;

		public Int32 Type {
			get {
				Initialize();
				return m_Type;
			}
			protected set {
				m_Type = value;
			}
		}

		public Int32 ItemId {
			get {
				Initialize();
				return m_ItemId;
			}
			protected set {
				m_ItemId = value;
			}
		}

		public Int32 Count {
			get {
				Initialize();
				return m_Count;
			}
			protected set {
				m_Count = value;
			}
		}

		public Int32 LockLevel {
			get {
				Initialize();
				return m_LockLevel;
			}
			protected set {
				m_LockLevel = value;
			}
		}

		public Int32 PlayerLockLevel {
			get {
				Initialize();
				return m_PlayerLockLevel;
			}
			protected set {
				m_PlayerLockLevel = value;
			}
		}

		public Int32 Times {
			get {
				Initialize();
				return m_Times;
			}
			protected set {
				m_Times = value;
			}
		}

		public Int32 DailyLimit {
			get {
				Initialize();
				return m_DailyLimit;
			}
			protected set {
				m_DailyLimit = value;
			}
		}

	    public LegionAidConfig()
	    {
			// m_HasBonus is set to false for this record type.
			this.m_HasBonus = false;
	    }
		public override bool Initialize()
		{
			// Returns false without reading when m_Initialized is set. Otherwise all seven columns
			// are loaded before base.Initialize runs.
			if (m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each field is read from the column of the same name, so the first access to any
			// property sets all seven values together.
			this.m_Type = QueryInt("Type");
			this.m_ItemId = QueryInt("ItemId");
			this.m_Count = QueryInt("Count");
			this.m_LockLevel = QueryInt("LockLevel");
			this.m_PlayerLockLevel = QueryInt("PlayerLockLevel");
			this.m_Times = QueryInt("Times");
			this.m_DailyLimit = QueryInt("DailyLimit");
        }
	}
}
