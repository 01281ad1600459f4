/*
 * Loads Theme/IceSnowHouseTaskConfig as IceSnowHouseTaskConfig rows through a client config
 * category that sets the static Instance once base.EndInit returns. Each row reads Group, TaskId,
 * Cond, Reset and one bonus pair as integers on the first getter call, because every getter runs
 * Initialize before it returns its field.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(AppType.Client)]
	public class IceSnowHouseTaskConfigCategory : ThemeTaskConfigCategory
    {
		/// <summary>
		/// Null until EndInit completes. After that it holds the category whose EndInit ran last.
		/// </summary>
		public static IceSnowHouseTaskConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(IceSnowHouseTaskConfig);}
		}

		public override string ConfigFile
		{
			get { return "Theme/IceSnowHouseTaskConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}


	/// <summary>
	/// Adds Reset to the ThemeTaskConfig overrides and carries a single bonus pair.
	/// </summary>
	public class IceSnowHouseTaskConfig : ThemeTaskConfig
    {
		protected int m_Group;

		protected int m_TaskId;

		protected int m_Cond;

		protected int m_Reset;

		protected int m_BonusId1;

		protected int m_BonusNum1;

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


		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			}
			protected set
			{
				m_Reset = value;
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


		/// <summary>
		/// m_HasBonus is set to true before any getter can trigger a load.
		/// </summary>
		public IceSnowHouseTaskConfig() { m_HasBonus = true; }

		/// <summary>
		/// A set m_Initialized short-circuits with false. Otherwise the six columns are read before
		/// the base Initialize runs.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The column keys must match the data exactly. Each string here, not the property name,
		/// decides which column a value comes from.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = QueryInt("Group");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			Reset = QueryInt("Reset");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
