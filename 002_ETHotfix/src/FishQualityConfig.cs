/*
 * Maps Fish/FishQualityConfig onto FishQualityConfig rows through ACategory and publishes the
 * category as a static Instance after EndInit. Each row reads Diamond, BonusItem and BonusNum on
 * the first use of any getter, because Initialize fills all three fields via QueryInt while
 * m_Initialized is false.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Gate)]
    public class FishQualityConfigCategory : ACategory<FishQualityConfig>
    {
        public static FishQualityConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(FishQualityConfig); }
        }

        public override string ConfigFile
        {
            get { return "Fish/FishQualityConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}

	public class FishQualityConfig : IConfig
	{
		/// <summary>
		///  # 鑽石
		///  Diamond   
		/// </summary>
		protected int m_Diamond;

		/// <summary>
		///  # 道具ID
		///  BonusItem   
		/// </summary>
		protected int m_BonusItem;

		/// <summary>
		///  # 奖励道具数量
		///  BonusNum   
		/// </summary>
		protected int m_BonusNum;

		public int Diamond
		{
			get
			{
				Initialize();
				return m_Diamond;
			}
			 protected set
			{
				m_Diamond = value;
			}
		}

		public int BonusItem
		{
			get
			{
				Initialize();
				return m_BonusItem;
			}
			 protected set
			{
				m_BonusItem = value;
			}
		}

		public int BonusNum
		{
			get
			{
				Initialize();
				return m_BonusNum;
			}
			 protected set
			{
				m_BonusNum = value;
			}
		}


		public FishQualityConfig()
		{
			// m_HasBonus is set to false here, yet BonusItem and BonusNum are still loaded and
			// returned like the other columns.
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl( MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization )]
		private void InitializeGeneratedFields()
		{
			m_Diamond = (int)QueryInt( @"Diamond" );
			m_BonusItem = (int)QueryInt( @"BonusItem" );
			m_BonusNum = (int)QueryInt( @"BonusNum" );
		}
	}
}
