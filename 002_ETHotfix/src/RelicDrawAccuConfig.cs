/*
 * Loads the RelicDrawAccuConfig table through RelicDrawAccuConfigCategory and exposes each row as
 * a Count with up to three reward slots. Each slot is an ItemType, a number and an id, read with
 * QueryEnum and QueryInt. The category publishes itself through the static Instance once EndInit
 * finishes. Each row fills all ten fields on its first property read.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The three AppType flags are combined with bitwise OR and cast to int, so this table is
	/// registered for ClientH, ClientM and Server.
	/// </summary>
	[Config((int)(AppType.ClientH | AppType.ClientM | AppType.Server))]
	public class RelicDrawAccuConfigCategory: ACategory<RelicDrawAccuConfig>
	{
		public static RelicDrawAccuConfigCategory Instance;
	
		public override Type ConfigType
		{
			get { return typeof (RelicDrawAccuConfig); }
		}

		public override string ConfigFile
		{
			get { return "RelicDrawAccuConfig"; }
		}

		/// <summary>
		/// Instance is set only after base.EndInit returns. Code reading it earlier sees null or an
		/// older category, and an exception in the base call leaves it unchanged.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class RelicDrawAccuConfig: IConfig
    {
		protected int m_Count;
		protected ItemType m_BonusType1;
		protected int m_BonusNum1;
		protected int m_BonusId1;
		protected ItemType m_BonusType2;
		protected int m_BonusNum2;
		protected int m_BonusId2;
		protected ItemType m_BonusType3;
		protected int m_BonusNum3;
		protected int m_BonusId3;

		public int Count
		{
			get
			{
				Initialize();
				return m_Count;
			}

			protected set { m_Count = value; }
		}

		public ItemType BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}

			protected set { m_BonusType1 = value; }
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}

			protected set { m_BonusNum1 = value; }
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}

			protected set { m_BonusId1 = value; }
		}

		public ItemType BonusType2
		{
			get
			{
				Initialize();
				return m_BonusType2;
			}

			protected set { m_BonusType2 = value; }
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}

			protected set { m_BonusNum2 = value; }
		}

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}

			protected set { m_BonusId2 = value; }
		}

		public ItemType BonusType3
		{
			get
			{
				Initialize();
				return m_BonusType3;
			}

			protected set { m_BonusType3 = value; }
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}

			protected set { m_BonusNum3 = value; }
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}

			protected set { m_BonusId3 = value; }
		}

		/// <summary>
		/// Sets the inherited m_HasBonus flag to true. The flag is fixed per type in the
		/// constructor and is not read from the row.
		/// </summary>
		public RelicDrawAccuConfig()
        {
			m_HasBonus = true;
		}

        public override bool Initialize()
        {
		    if (m_Initialized)
		    {
				return false;
		    }

            InitializeGeneratedFields();

            return base.Initialize();
        }
        /// <summary>
        /// The MethodImpl flags stop the JIT from inlining or optimizing this method. Columns are
        /// looked up by the literal names below, so a column renamed in the table data must be
        /// renamed here as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			m_Count = QueryInt("Count");
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusType2 = QueryEnum<ItemType>("BonusType2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusType3 = QueryEnum<ItemType>("BonusType3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId3 = QueryInt("BonusId3");
		}
	}
}
