/*
 * Defines the category and row classes for the shape gift-pack switch table at
 * Giftpack/GiftPackShapeConfig. The category names its row type and file path, and it publishes
 * itself in the static Instance when EndInit runs. Every row getter calls Initialize first. So the
 * six columns are copied from the inherited Query helpers into protected fields on the first read
 * of any property, not when the row is built.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// 形礼包开关配置表
	[ConfigAttribute(-1073741568)]
	public class GiftPackShapeConfigCategory: GiftPackConfigCategory
	{
		
		/// <summary>
		/// Null until the first EndInit call; each later call replaces it.
		/// </summary>
		public static GiftPackShapeConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(GiftPackShapeConfig);
			}
		}

		/// 配置表的位置
		public override string ConfigFile
		{
			get
			{
				return "Giftpack/GiftPackShapeConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			// Assigned only after base.EndInit returns, so if base.EndInit throws, Instance is
			// left unchanged.
			Instance = this;
		}
	}

	/// 形礼包开关配置表实体类
	public class GiftPackShapeConfig:GiftPackConfig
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
				// Hands back the stored array itself, so writing into it changes this row.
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
		public GiftPackShapeConfig()
		{
			m_HasBonus = false;
		}
		
		/// 配表加载载后处理（数据验证、索引创建）在此方法中处理
		public override bool Initialize()
		{
			// Returns false once m_Initialized is true, so repeated getter calls skip the column
			// reads.
			if (m_Initialized) return false;
			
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
