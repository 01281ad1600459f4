/*
 * Defines a rank-bonus table whose rows give a Max and Min bound plus two bonus id/count column
 * pairs. The category loads DistDanRankBonusConfig and publishes itself as Instance after
 * base.EndInit. Rows override Max and Min from RankBonusConfig, so base-typed readers see the
 * values loaded here. All six columns are read together on the first getter call.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute((int)ConfigAttributeEnum.NoBonus)]
	public class DistDanRankBonusConfigCategory : RankBonusConfigCategory
	{
		/// <inheritdoc cref="Instance"/>
		public static DistDanRankBonusConfigCategory Instance;
		/// <inheritdoc cref="ETModel.ACategory.ConfigType"/>
		public override Type ConfigType => typeof(DistDanRankBonusConfig);
		/// <inheritdoc cref="ETModel.ACategory.ConfigFile"/>
		public override string ConfigFile => "DistDanRankBonusConfig";
		/// <inheritdoc cref="ETModel.ACategory.EndInit"/>
		public override void EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit, so Instance stays null until the base setup completes.
			Instance = this;
		}
	}
    public  class DistDanRankBonusConfig: RankBonusConfig
	{
		protected int m_Max;
		protected int m_Min;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		public override  int Max
		{
			// A read through a RankBonusConfig reference lands in this override and triggers the
			// lazy load.
			get{Initialize();return m_Max;}
			protected set{m_Max = value;}
		}
		public override  int Min
		{
			get{Initialize();return m_Min;}
			protected set{m_Min = value;}
		}
		public  int BonusId1
		{
			get{Initialize();return m_BonusId1;}
			protected set{m_BonusId1 = value;}
		}
		public  int BonusNum1
		{
			get{Initialize();return m_BonusNum1;}
			protected set{m_BonusNum1 = value;}
		}
		public  int BonusId2
		{
			get{Initialize();return m_BonusId2;}
			protected set{m_BonusId2 = value;}
		}
		public  int BonusNum2
		{
			get{Initialize();return m_BonusNum2;}
			protected set{m_BonusNum2 = value;}
		}
		public DistDanRankBonusConfig() : base()
		{
            m_HasBonus = true;
		}
		/// <summary>
		/// 初始化数据
		/// <see cref="IConfig.Initialize"/>
		/// </summary>
		public  override  bool Initialize()
		{
			// A repeat call returns false without reading any column again.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
            return base.Initialize();
		}
		[MethodImplAttribute(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Max and Min are set through their protected setters, which do not call Initialize,
			// so the load never re-enters itself.
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
		}
	}
}
