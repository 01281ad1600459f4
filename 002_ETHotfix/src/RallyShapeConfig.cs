/*
 * Holds one shape row addressed by Group and No, with shape, hero and slogan columns. The first
 * getter call loads all five columns through Initialize; after that, Initialize returns false and
 * the cached fields are returned.
 */
using ETModel;

namespace ETHotfix
{
	public class RallyShapeConfig : IConfig
	{
		/// <summary>
		/// Group and No form the two-level key that RallyShapeConfigCategory indexes rows by.
		/// </summary>
		protected int m_Group;
		protected int m_No;
		protected int m_Shape;
		protected int m_Hero;
		protected string m_Slogan;

		public int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}

		public int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set { m_No = value; }
		}

		public int Shape
		{
			get
			{
				Initialize();
				return m_Shape;
			}
			protected set { m_Shape = value; }
		}

		public int Hero
		{
			get
			{
				Initialize();
				return m_Hero;
			}
			protected set { m_Hero = value; }
		}

		public string Slogan
		{
			get
			{
				Initialize();
				return m_Slogan;
			}
			protected set { m_Slogan = value; }
		}

		public RallyShapeConfig()
		{
			m_HasBonus = false;
		}
		/// <summary>
		/// Loads the columns once, then hands off to the base initialization.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			| System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Group = QueryInt("Group");
			m_No = QueryInt("No");
			m_Shape = QueryInt("Shape");
			m_Hero = QueryInt("Hero");
			m_Slogan = QueryString("Slogan");
		}
	}
}
