/*
 * Defines the category and row classes for the Glory Journey reward table at
 * GloryJourney/GloryJourneyRewardConfig. The category exposes itself through the static Instance
 * after EndInit. Each row holds three reward slots, each an ItemType plus a count and an id. Any
 * getter triggers Initialize, which on the first pass reads all nine columns into protected fields
 * and then calls the base Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// 荣耀之路奖励配置
	[ConfigAttribute(-1073741568)]
	public class GloryJourneyRewardConfigCategory: ACategory<GloryJourneyRewardConfig>
	{
		
		/// <summary>
		/// Replaced on every EndInit call; null before the first.
		/// </summary>
		public static GloryJourneyRewardConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(GloryJourneyRewardConfig);
			}
		}

		/// 配置表的位置
		public override string ConfigFile
		{
			get
			{
				return "GloryJourney/GloryJourneyRewardConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
		
	}

	/// 荣耀之路奖励配置实体类
	public class GloryJourneyRewardConfig: IConfig
	{
		/// 道具类型[PG_BonusType]1
		protected ItemType  m_BonusType1;

		/// <summary>
		/// Slot 1 type. Slot n is BonusTypen with BonusNumn and BonusIdn, declared and queried in
		/// type, count, id order.
		/// </summary>
		public ItemType  BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}
			protected set
			{
			    this.m_BonusType1 = value;
			}
		}
		
		/// 道具数量1
		protected int m_BonusNum1;

		public int BonusNum1
		{
			get
			{
				// The first read of any property fills all nine fields, not just this one.
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
			    this.m_BonusNum1 = value;
			}
		}
		
		/// 道具ID1
		protected int m_BonusId1;

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
			    this.m_BonusId1 = value;
			}
		}
		
		/// 道具类型[PG_BonusType]2
		protected ItemType  m_BonusType2;

		public ItemType  BonusType2
		{
			get
			{
				Initialize();
				return m_BonusType2;
			}
			protected set
			{
			    this.m_BonusType2 = value;
			}
		}
		
		/// 道具数量2
		protected int m_BonusNum2;

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
			    this.m_BonusNum2 = value;
			}
		}
		
		/// 道具ID2
		protected int m_BonusId2;

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
			    this.m_BonusId2 = value;
			}
		}
		
		/// 道具类型[PG_BonusType]3
		protected ItemType  m_BonusType3;

		public ItemType  BonusType3
		{
			get
			{
				Initialize();
				return m_BonusType3;
			}
			protected set
			{
			    this.m_BonusType3 = value;
			}
		}
		
		/// 道具数量3
		protected int m_BonusNum3;

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
			    this.m_BonusNum3 = value;
			}
		}
		
		/// 道具ID3
		protected int m_BonusId3;

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
			    this.m_BonusId3 = value;
			}
		}
		
		/// 初始化方法
		public GloryJourneyRewardConfig()
		{
			// Sets the inherited m_HasBonus flag to true; no column is read here.
			m_HasBonus = true;
		}
		
		/// 配表加载载后处理（数据验证、索引创建）在此方法中处理
		public override bool Initialize()
		{
			// Later calls stop here with false once m_Initialized is true.
			if (m_Initialized) return false;
			
			// Assigns fields directly. Reading a getter inside would call Initialize again, since
			// this class marks nothing before base.Initialize runs.
			this.InitializeGeneratedFields();
			
			return base.Initialize();
		}

		/// 序列化配表数据
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// 道具类型[PG_BonusType]1
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			
			// 道具数量1
			m_BonusNum1 = QueryInt("BonusNum1");
			
			// 道具ID1
			m_BonusId1 = QueryInt("BonusId1");
			
			// 道具类型[PG_BonusType]2
			m_BonusType2 = QueryEnum<ItemType>("BonusType2");
			
			// 道具数量2
			m_BonusNum2 = QueryInt("BonusNum2");
			
			// 道具ID2
			m_BonusId2 = QueryInt("BonusId2");
			
			// 道具类型[PG_BonusType]3
			m_BonusType3 = QueryEnum<ItemType>("BonusType3");
			
			// 道具数量3
			m_BonusNum3 = QueryInt("BonusNum3");
			
			// 道具ID3
			m_BonusId3 = QueryInt("BonusId3");
			
		}
	}
}
