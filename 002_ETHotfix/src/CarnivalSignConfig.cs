/*
 * Defines the carnival sign-in table: a category bound to Theme/CarnivalSignConfig and a row
 * class. Group, No, Cond and Desc override ThemeConfig members, and the row adds three bonus
 * id/count pairs. Every getter calls Initialize before returning its field. On a row not yet
 * initialized, that call pulls all ten columns through QueryInt and QueryString, then hands over
 * to the ThemeConfig base.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config]
    public class CarnivalSignConfigCategory : ThemeConfigCategory
    {
        public override System.Type ConfigType => typeof(CarnivalSignConfig);

        public static CarnivalSignConfigCategory Instance;

        public override string ConfigFile => "Theme/CarnivalSignConfig";

        public override void EndInit()
        {
            base.EndInit();
			// Set last, after the base category has finished its own end-of-load work.
			Instance = this;
        }
	}

	public class CarnivalSignConfig: ThemeConfig
	{
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Columns backed by base-class overrides go through the setters and the bonus pairs go
			// straight into fields; both paths end in the same protected fields.
			Group = QueryInt("Group");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			Desc = QueryString("Desc");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}

		protected int m_Group;

		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}
		protected int m_No;

		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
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
				m_Cond = value;
			}
		}
		protected string m_Desc;

		public override string Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set
			{
				m_Desc = value;
			}
		}
		protected int m_BonusId1;

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		protected int m_BonusNum1;

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		protected int m_BonusId2;

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		protected int m_BonusNum2;

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		protected int m_BonusId3;

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		protected int m_BonusNum3;

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}

		public CarnivalSignConfig()
		{
			// True, matching the three bonus id/count pairs this row carries.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// With m_Initialized already true, this returns false and skips both the column reads
			// and base.Initialize.
			if (m_Initialized)
				return false;

#pragma warning disable
			InitializeGeneratedFields();
#pragma warning restore

			return base.Initialize();
		}
	}
}
