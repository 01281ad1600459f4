/*
 * Defines the category and row classes for the Glory Journey chest item table at
 * GloryJourney/GloryJourneyTreasurePropConfig. Each row holds one int array that is read lazily on
 * first access.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// 荣耀之路宝箱道具配置
	[ConfigAttribute(-1073741568)]
	public class GloryJourneyTreasurePropConfigCategory: ACategory<GloryJourneyTreasurePropConfig>
	{
		
		/// <summary>
		/// Null until EndInit runs.
		/// </summary>
		public static GloryJourneyTreasurePropConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(GloryJourneyTreasurePropConfig);
			}
		}

		/// 配置表的位置
		public override string ConfigFile
		{
			get
			{
				return "GloryJourney/GloryJourneyTreasurePropConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
		
	}

	/// 荣耀之路宝箱道具配置实体类
	public class GloryJourneyTreasurePropConfig: IConfig
	{
		/// 道具结构
		protected int[] m_Props;

		public int[] Props
		{
			get
			{
				Initialize();
				// Returns the stored array by reference, so changes made by a caller persist in
				// this row.
				return m_Props;
			}
			protected set
			{
			    this.m_Props = value;
			}
		}
		
		/// 初始化方法
		public GloryJourneyTreasurePropConfig()
		{
			m_HasBonus = false;
		}
		
		/// 配表加载载后处理（数据验证、索引创建）在此方法中处理
		public override bool Initialize()
		{
			// Returns false once initialized, leaving Props as first read.
			if (m_Initialized) return false;
			
			this.InitializeGeneratedFields();
			
			return base.Initialize();
		}

		/// 序列化配表数据
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// 道具结构
			m_Props = QueryIntArrayS("Props");
			
		}
	}
}
