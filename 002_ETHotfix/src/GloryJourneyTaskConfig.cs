/*
 * Defines the row class for the Glory Journey task list, extending PlayTaskConfig. It overrides
 * the base's Group, TaskId, Level, TypeSort, MainType, Cond and Disable properties. It also adds
 * three reward id and count pairs that have no type column. Each getter runs Initialize, which on
 * the first pass reads all thirteen columns and then returns the base Initialize result.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// 荣耀之路任务列表实体类
	public class GloryJourneyTaskConfig:PlayTaskConfig
	{
		
		/// 分组
		protected int m_Group;

		/// <summary>
		/// The first read of any property on a fresh row fills all thirteen fields.
		/// </summary>
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
			    this.m_Group = value;
			}
		}
		
		/// 任务ID
		protected int m_TaskId;

		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}
			protected set
			{
			    this.m_TaskId = value;
			}
		}
		
		/// 等级
		protected int m_Level;

		public override int Level
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
			    this.m_Level = value;
			}
		}
		
		/// 类型标签下的排序
		protected int m_TypeSort;

		public override int TypeSort
		{
			get
			{
				Initialize();
				return m_TypeSort;
			}
			protected set
			{
			    this.m_TypeSort = value;
			}
		}
		
		/// 主分类
		protected int m_MainType;

		public override int MainType
		{
			get
			{
				Initialize();
				return m_MainType;
			}
			protected set
			{
			    this.m_MainType = value;
			}
		}
		
		/// 条件
		protected long m_Cond;

		/// <summary>
		/// Cond is a long read with QueryLong, unlike the int Cond of the gift-pack tables.
		/// </summary>
		public override long Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
			    this.m_Cond = value;
			}
		}
		
		/// 奖励ID1
		protected int m_BonusId1;

		/// <summary>
		/// Reward slots here have only an id and a count; BonusIdn pairs with BonusNumn for n from
		/// 1 to 3.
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
			    this.m_BonusId1 = value;
			}
		}
		
		/// 奖励数量1
		protected int m_BonusNum1;

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
			    this.m_BonusNum1 = value;
			}
		}
		
		/// 奖励ID2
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
		
		/// 奖励数量2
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
		
		/// 奖励ID3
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
		
		/// 奖励数量3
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
		
		/// 是否禁用
		protected bool m_Disable;

		/// <summary>
		/// Read by QueryBoolean; as an override, it is what PlayTaskConfig references see.
		/// </summary>
		public override bool Disable
		{
			get
			{
				Initialize();
				return m_Disable;
			}
			protected set
			{
			    this.m_Disable = value;
			}
		}
		
		/// 初始化方法
		public GloryJourneyTaskConfig()
		{
			// Sets the inherited m_HasBonus flag to true; no column is read yet.
			m_HasBonus = true;
		}
		
		/// 配表加载载后处理（数据验证、索引创建）在此方法中处理
		public override bool Initialize()
		{
			// After the first pass this returns false and reads nothing.
			if (m_Initialized) return false;
			
			// Overridden properties are filled through their setters and the added reward pairs go
			// directly into fields. Neither path calls Initialize, so no re-entry occurs.
			this.InitializeGeneratedFields();
			
			return base.Initialize();
		}

		/// 序列化配表数据
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// 分组
			Group = QueryInt("Group");
			
			// 任务ID
			TaskId = QueryInt("TaskId");
			
			// 等级
			Level = QueryInt("Level");
			
			// 类型标签下的排序
			TypeSort = QueryInt("TypeSort");
			
			// 主分类
			MainType = QueryInt("MainType");
			
			// 条件
			Cond = QueryLong("Cond");
			
			// 奖励ID1
			m_BonusId1 = QueryInt("BonusId1");
			
			// 奖励数量1
			m_BonusNum1 = QueryInt("BonusNum1");
			
			// 奖励ID2
			m_BonusId2 = QueryInt("BonusId2");
			
			// 奖励数量2
			m_BonusNum2 = QueryInt("BonusNum2");
			
			// 奖励ID3
			m_BonusId3 = QueryInt("BonusId3");
			
			// 奖励数量3
			m_BonusNum3 = QueryInt("BonusNum3");
			
			// 是否禁用
			Disable = QueryBoolean("Disable");
			
		}
	}
}
