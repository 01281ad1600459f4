/*
 * Defines the category and row classes for the zodiac gift-pack switch table at
 * Giftpack/GiftPackZodiacConfig. The category reports its row type and path and registers itself
 * as the static Instance in EndInit. A row reads nothing when constructed. The first access to any
 * of its six properties triggers Initialize, which copies the columns into protected fields and
 * then runs the base Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// 生肖开关配置表
	[ConfigAttribute(-1073741568)]
	public class GiftPackZodiacConfigCategory: GiftPackConfigCategory
	{
		
		/// <summary>
		/// Holds the most recent category whose EndInit has completed; null before that.
		/// </summary>
		public static GiftPackZodiacConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(GiftPackZodiacConfig);
			}
		}

		/// 配置表的位置
		public override string ConfigFile
		{
			get
			{
				return "Giftpack/GiftPackZodiacConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// 生肖开关配置表实体类
	public class GiftPackZodiacConfig:GiftPackConfig
	{
		
		/// 大关卡阶段
		protected int m_Stage;

		public override int Stage
		{
			get
			{
				Initialize();
				return m_Stage;
			}
			protected set
			{
			    this.m_Stage = value;
			}
		}
		
		/// 阶位区间
		protected int m_Rank;

		public override int Rank
		{
			get
			{
				Initialize();
				return m_Rank;
			}
			protected set
			{
			    this.m_Rank = value;
			}
		}
		
		/// 触发条件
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
			    this.m_Cond = value;
			}
		}
		
		/// 礼包id
		protected int m_Bonus;

		public override int Bonus
		{
			get
			{
				Initialize();
				return m_Bonus;
			}
			protected set
			{
			    this.m_Bonus = value;
			}
		}
		
		/// 自定义参数1
		protected int[] m_Custom;

		public override int[] Custom
		{
			get
			{
				Initialize();
				// The array is returned by reference, so callers share it with this row.
				return m_Custom;
			}
			protected set
			{
			    this.m_Custom = value;
			}
		}
		
		/// 弹窗等级限制
		protected int m_PopupLevel;

		public override int PopupLevel
		{
			get
			{
				Initialize();
				return m_PopupLevel;
			}
			protected set
			{
			    this.m_PopupLevel = value;
			}
		}
		
		/// 初始化方法
		public GiftPackZodiacConfig()
		{
			m_HasBonus = false;
		}
		
		/// 配表加载载后处理（数据验证、索引创建）在此方法中处理
		public override bool Initialize()
		{
			// Once m_Initialized is true this returns false and leaves the fields as they are.
			if (m_Initialized) return false;
			
			// Column fields are set before base.Initialize is called, and its return value is
			// passed back on this first pass.
			this.InitializeGeneratedFields();
			
			return base.Initialize();
		}

		/// 序列化配表数据
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// 大关卡阶段
			Stage = QueryInt("Stage");
			
			// 阶位区间
			Rank = QueryInt("Rank");
			
			// 触发条件
			Cond = QueryInt("Cond");
			
			// 礼包id
			Bonus = QueryInt("Bonus");
			
			// 自定义参数1
			Custom = QueryIntArrayS("Custom");
			
			// 弹窗等级限制
			PopupLevel = QueryInt("PopupLevel");
			
		}
	}
}
