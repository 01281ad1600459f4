/*
 * Registers a client-side config category that loads Theme/IceSnowDrawTaskConfig as
 * IceSnowDrawTaskConfig rows and exposes itself through a static Instance. Each row reads Group,
 * TaskId, Cond and three bonus id and count pairs as integers, lazily: every getter first calls
 * Initialize, which fills the fields once and then defers to ThemeTaskConfig.Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	/// <summary>
	/// The Config attribute tags the category with AppType.Client. ConfigType and ConfigFile tell
	/// the base category which row type to build and which file to read.
	/// </summary>
	[Config(AppType.Client)]
	public class IceSnowDrawTaskConfigCategory : ThemeTaskConfigCategory
    {
		/// <summary>
		/// Stays null until EndInit has run. After that it holds the category whose EndInit ran
		/// most recently.
		/// </summary>
		public static IceSnowDrawTaskConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(IceSnowDrawTaskConfig);}
		}

		public override string ConfigFile
		{
			get { return "Theme/IceSnowDrawTaskConfig"; }
		}

		/// <summary>
		/// Instance is assigned only after base.EndInit returns, so if base.EndInit throws,
		/// Instance is never published.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}


	/// <summary>
	/// Overrides Group, TaskId and Cond from ThemeTaskConfig and adds three bonus pairs. Every
	/// getter calls Initialize before it reads its field.
	/// </summary>
	public class IceSnowDrawTaskConfig : ThemeTaskConfig
    {
		protected int m_Group;

		protected int m_TaskId;

		protected int m_Cond;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		protected int m_BonusId2;

		protected int m_BonusNum2;

		protected int m_BonusId3;

		protected int m_BonusNum3;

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


		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}
			protected set
			{
				m_TaskId = value;
			}
		}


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


		public IceSnowDrawTaskConfig() { m_HasBonus = true; }

		/// <summary>
		/// Returns false without querying again once m_Initialized is set. Otherwise it fills the
		/// fields and then returns the base result.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// Reads each column by its exact key string, so renaming a property does not change which
		/// column it reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = QueryInt("Group");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
