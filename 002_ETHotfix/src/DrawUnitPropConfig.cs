/*
 * Holds one row of five int columns keyed by UnitId: MaxDraw, Prop, RaceProp and ScoreProp. The
 * row loads lazily, so any first getter call runs InitializeGeneratedFields once and then
 * base.Initialize, and later reads return the cached fields. The constructor clears m_HasBonus.
 */
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
    public  class DrawUnitPropConfig: IConfig
	{
		protected int m_UnitId;
		protected int m_MaxDraw;
		protected int m_Prop;
		protected int m_RaceProp;
		protected int m_ScoreProp;
		public  int UnitId
		{
			get{Initialize();return m_UnitId;}
			protected set{m_UnitId = value;}
		}
		public  int MaxDraw
		{
			get{Initialize();return m_MaxDraw;}
			protected set{m_MaxDraw = value;}
		}
		public  int Prop
		{
			get{Initialize();return m_Prop;}
			protected set{m_Prop = value;}
		}
		public  int RaceProp
		{
			get{Initialize();return m_RaceProp;}
			protected set{m_RaceProp = value;}
		}
		public  int ScoreProp
		{
			get{Initialize();return m_ScoreProp;}
			protected set{m_ScoreProp = value;}
		}
		public DrawUnitPropConfig() : base()
		{
            m_HasBonus = false;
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
			// Each column is matched by name, so the strings must stay in step with the data's
			// column headers.
			m_UnitId = QueryInt("UnitId");
			m_MaxDraw = QueryInt("MaxDraw");
			m_Prop = QueryInt("Prop");
			m_RaceProp = QueryInt("RaceProp");
			m_ScoreProp = QueryInt("ScoreProp");
		}
	}
}
