/*
 * Defines the draw-score table. Each row maps a Score to one bonus, given as an ItemType, a count
 * and an id. The category loads DrawScoreConfig and publishes itself as Instance after
 * base.EndInit. A row's first getter call reads all four columns and later reads return the cached
 * values.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute((int)ConfigAttributeEnum.NoBonus)]
	public class DrawScoreConfigCategory : ACategory<DrawScoreConfig>
	{
		/// <inheritdoc cref="Instance"/>
		public static DrawScoreConfigCategory Instance;
		/// <inheritdoc cref="ETModel.ACategory.ConfigType"/>
		public override Type ConfigType => typeof(DrawScoreConfig);
		/// <inheritdoc cref="ETModel.ACategory.ConfigFile"/>
		public override string ConfigFile => "DrawScoreConfig";
		/// <inheritdoc cref="ETModel.ACategory.EndInit"/>
		public override void EndInit()
		{
			base.EndInit();
			// Set after base.EndInit returns, so Instance is non-null only once the base setup has
			// finished.
			Instance = this;
		}
	}
    public  class DrawScoreConfig: IConfig
	{
		protected int m_Score;
		protected ItemType m_BonusType1;
		protected int m_BonusNum1;
		protected int m_BonusId1;
		public  int Score
		{
			get{Initialize();return m_Score;}
			protected set{m_Score = value;}
		}
		public  ItemType BonusType1
		{
			get{Initialize();return m_BonusType1;}
			protected set{m_BonusType1 = value;}
		}
		public  int BonusNum1
		{
			get{Initialize();return m_BonusNum1;}
			protected set{m_BonusNum1 = value;}
		}
		public  int BonusId1
		{
			get{Initialize();return m_BonusId1;}
			protected set{m_BonusId1 = value;}
		}
		public DrawScoreConfig() : base()
		{
            // Rows carry bonus data, although the category is tagged NoBonus.
            m_HasBonus = true;
		}
		/// <summary>
		/// 初始化数据
		/// <see cref="IConfig.Initialize"/>
		/// </summary>
		public  override  bool Initialize()
		{
			// Returns false on a repeat call and keeps the loaded values.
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
			m_Score = QueryInt("Score");
			// BonusType1 is parsed into ItemType. The count and id are plain ints.
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
		}
	}
}
