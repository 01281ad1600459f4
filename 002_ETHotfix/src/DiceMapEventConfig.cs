/*
 * Holds one row of the dice-map event table as typed values that load lazily. Each public getter
 * first calls Initialize. The first such call runs InitializeGeneratedFields, which reads all
 * nineteen columns by name through the inherited Query helpers and then hands on to
 * base.Initialize. Once m_Initialized is set, later reads return the cached fields without
 * reloading. Setters are protected and write the field directly, so they never start a load.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
    public  class DiceMapEventConfig: IConfig
	{
		protected string m_Name;
		protected string m_Content;
		protected int m_Type;
		protected bool m_IsSub;
		protected bool m_IsObstacle;
		protected bool m_IsNoEnvironment;
		protected bool m_IsStop;
		protected string m_Ground;
		protected string m_Prefab;
		protected int m_Weight;
		/// <summary>
		/// Stores the array reference itself. RandomEvent returns this same array, so a caller that
		/// writes into it changes the row for every later reader.
		/// </summary>
		protected int[] m_RandomEvent;
		protected int m_Args;
		protected string m_Effect;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		public  string Name
		{
			// Example: the first read of Name on a fresh row fills all nineteen fields at once. A
			// later read of Weight finds the row loaded and returns m_Weight directly.
			get{Initialize();return m_Name;}
			protected set{m_Name = value;}
		}
		public  string Content
		{
			get{Initialize();return m_Content;}
			protected set{m_Content = value;}
		}
		public  int Type
		{
			get{Initialize();return m_Type;}
			protected set{m_Type = value;}
		}
		public  bool IsSub
		{
			get{Initialize();return m_IsSub;}
			protected set{m_IsSub = value;}
		}
		public  bool IsObstacle
		{
			get{Initialize();return m_IsObstacle;}
			protected set{m_IsObstacle = value;}
		}
		public  bool IsNoEnvironment
		{
			get{Initialize();return m_IsNoEnvironment;}
			protected set{m_IsNoEnvironment = value;}
		}
		public  bool IsStop
		{
			get{Initialize();return m_IsStop;}
			protected set{m_IsStop = value;}
		}
		public  string Ground
		{
			get{Initialize();return m_Ground;}
			protected set{m_Ground = value;}
		}
		public  string Prefab
		{
			get{Initialize();return m_Prefab;}
			protected set{m_Prefab = value;}
		}
		public  int Weight
		{
			get{Initialize();return m_Weight;}
			protected set{m_Weight = value;}
		}
		public  int[] RandomEvent
		{
			get{Initialize();return m_RandomEvent;}
			protected set{m_RandomEvent = value;}
		}
		public  int Args
		{
			get{Initialize();return m_Args;}
			protected set{m_Args = value;}
		}
		public  string Effect
		{
			get{Initialize();return m_Effect;}
			protected set{m_Effect = value;}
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
		public  int BonusId3
		{
			get{Initialize();return m_BonusId3;}
			protected set{m_BonusId3 = value;}
		}
		public  int BonusNum3
		{
			get{Initialize();return m_BonusNum3;}
			protected set{m_BonusNum3 = value;}
		}
		public DiceMapEventConfig() : base()
		{
            // Sets the inherited flag that marks rows of this table as carrying bonus data. It is
            // set before any column is loaded.
            m_HasBonus = true;
		}
		/// <summary>
		/// 初始化数据
		/// <see cref="IConfig.Initialize"/>
		/// </summary>
		public  override  bool Initialize()
		{
			// A repeat call returns false and keeps the loaded values. This class never sets
			// m_Initialized itself, so the guard takes effect only once base.Initialize has set
			// it.
			if (m_Initialized)
			{
				return false;
			}
			// The columns are filled before base.Initialize runs, so base logic that reads these
			// fields sees loaded values.
			InitializeGeneratedFields();
            return base.Initialize();
		}
		/// <summary>
		/// These options stop the JIT from inlining or optimizing this method, so it stays a
		/// separate call with its body as written.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Each column is matched by its exact name string. If a column is renamed in the data,
			// the string here must change with it or the lookup no longer matches.
			m_Name = QueryString("Name");
			m_Content = QueryString("Content");
			m_Type = QueryInt("Type");
			m_IsSub = QueryBoolean("IsSub");
			m_IsObstacle = QueryBoolean("IsObstacle");
			m_IsNoEnvironment = QueryBoolean("IsNoEnvironment");
			m_IsStop = QueryBoolean("IsStop");
			m_Ground = QueryString("Ground");
			m_Prefab = QueryString("Prefab");
			m_Weight = QueryInt("Weight");
			m_RandomEvent = QueryIntArrayS("RandomEvent");
			m_Args = QueryInt("Args");
			m_Effect = QueryString("Effect");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
