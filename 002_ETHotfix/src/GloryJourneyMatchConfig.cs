/*
 * Defines the category and row classes for the Glory Journey match range table at
 * GloryJourney/GloryJourneyMatchConfig. Each row carries an Elo Start and End that are read lazily
 * on first property access.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// 匹配范围配置
	[ConfigAttribute(-1073741568)]
	public class GloryJourneyMatchConfigCategory: ACategory<GloryJourneyMatchConfig>
	{
		
		/// <summary>
		/// Null until EndInit runs; assigned after base.EndInit returns.
		/// </summary>
		public static GloryJourneyMatchConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(GloryJourneyMatchConfig);
			}
		}

		/// 配置表的位置
		public override string ConfigFile
		{
			get
			{
				return "GloryJourney/GloryJourneyMatchConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
		
	}

	/// 匹配范围配置实体类
	public class GloryJourneyMatchConfig: IConfig
	{
		/// Elo开始
		protected int m_Start;

		/// <summary>
		/// Read as an int; this class does not check that Start is at most End.
		/// </summary>
		public int Start
		{
			get
			{
				Initialize();
				return m_Start;
			}
			protected set
			{
			    this.m_Start = value;
			}
		}
		
		/// Elo结束
		protected int m_End;

		public int End
		{
			get
			{
				Initialize();
				return m_End;
			}
			protected set
			{
			    this.m_End = value;
			}
		}
		
		/// 初始化方法
		public GloryJourneyMatchConfig()
		{
			m_HasBonus = false;
		}
		
		/// 配表加载载后处理（数据验证、索引创建）在此方法中处理
		public override bool Initialize()
		{
			// Once initialized, returns false and skips the column reads.
			if (m_Initialized) return false;
			
			this.InitializeGeneratedFields();
			
			return base.Initialize();
		}

		/// 序列化配表数据
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Elo开始
			m_Start = QueryInt("Start");
			
			// Elo结束
			m_End = QueryInt("End");
			
		}
	}
}
