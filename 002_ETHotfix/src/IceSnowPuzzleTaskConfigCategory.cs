/*
 * Describes puzzle task rows loaded from Theme/IceSnowPuzzleTaskConfig through a client config
 * category that sets the static Instance when EndInit finishes. A row reads No, TaskId, Cond,
 * TaskArg, Reset and three bonus id and count pairs as integers. Nothing is read at construction:
 * every getter calls Initialize, which fills the fields once and then runs
 * ThemeTaskConfig.Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(AppType.Client)]
	public class IceSnowPuzzleTaskConfigCategory : ThemeTaskConfigCategory
    {
		/// <summary>
		/// Null before EndInit has run. After that it holds the category that finished EndInit
		/// last.
		/// </summary>
		public static IceSnowPuzzleTaskConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(IceSnowPuzzleTaskConfig);}
		}

		public override string ConfigFile
		{
			get { return "Theme/IceSnowPuzzleTaskConfig"; }
		}

		/// <summary>
		/// base.EndInit completes before Instance is set, so Instance never points at a category
		/// whose base initialisation has not returned.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}


	/// <summary>
	/// Keys rows by No instead of Group, and overrides TaskArg and Reset in addition to TaskId and
	/// Cond.
	/// </summary>
	public class IceSnowPuzzleTaskConfig : ThemeTaskConfig
    {
		protected int m_No;

		protected int m_TaskId;

		protected int m_Cond;

		protected int m_TaskArg;

		protected int m_Reset;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		protected int m_BonusId2;

		protected int m_BonusNum2;

		protected int m_BonusId3;

		protected int m_BonusNum3;

		/// <summary>
		/// Every property follows the same shape: Initialize, then return the field. The protected
		/// setters only assign.
		/// </summary>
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


		public override int TaskArg
		{
			get
			{
				Initialize();
				return m_TaskArg;
			}
			protected set
			{
				m_TaskArg = value;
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


		/// <summary>
		/// Sets the inherited m_HasBonus flag at construction, ahead of any lazy load.
		/// </summary>
		public IceSnowPuzzleTaskConfig() { m_HasBonus = true; }

		/// <summary>
		/// Returns false when m_Initialized is already set. Otherwise it reads all eleven columns
		/// and returns the base Initialize result.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep this method separate and unoptimized. The first five
		/// values go through their setters and the bonus pairs go straight to the fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			Reset = QueryInt("Reset");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
