/*
 * Links the rows of Theme/FireworksPuzzleTaskConfig to the FireworksPuzzleTaskConfig type and
 * exposes the loaded category through a static Instance that is set when EndInit runs. Each row
 * holds eleven integer columns that are read lazily. Every property getter first calls Initialize,
 * which, while m_Initialized is false, fills all backing fields from QueryInt and then runs the
 * base ThemeTaskConfig step. The setters only store the value, so assignments made during loading
 * never re-enter Initialize.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Gate)]
    public class FireworksPuzzleTaskConfigCategory : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Null until some instance finishes EndInit; a later EndInit on another instance
        /// overwrites it with that instance.
        /// </summary>
        public static FireworksPuzzleTaskConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(FireworksPuzzleTaskConfig); }
        }

        public override string ConfigFile
        {
            get { return "Theme/FireworksPuzzleTaskConfig"; }
        }

        public override void EndInit()
        {
            // The base step runs first, so Instance is assigned only after it returns; if it
            // throws, the previous Instance is left in place.
            base.EndInit();
            Instance = this;
        }

	}

	public class FireworksPuzzleTaskConfig : ThemeTaskConfig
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


		public FireworksPuzzleTaskConfig()
		{
			// Set in the constructor, before any column is read, so the inherited flag is already
			// true for a row that has not been initialized yet.
			m_HasBonus = true;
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
			// Properties that override base members are assigned through their setters, while the
			// bonus pairs go straight to the fields. Both routes end in the same storage, and
			// neither calls Initialize again, since only the getters do.
			No = (int)QueryInt( @"No" );
			TaskId = (int)QueryInt( @"TaskId" );
			Cond = (int)QueryInt( @"Cond" );
			TaskArg = (int)QueryInt( @"TaskArg" );
			Reset = (int)QueryInt( @"Reset" );
			m_BonusId1 = (int)QueryInt( @"BonusId1" );
			m_BonusNum1 = (int)QueryInt( @"BonusNum1" );
			m_BonusId2 = (int)QueryInt( @"BonusId2" );
			m_BonusNum2 = (int)QueryInt( @"BonusNum2" );
			m_BonusId3 = (int)QueryInt( @"BonusId3" );
			m_BonusNum3 = (int)QueryInt( @"BonusNum3" );
		}
	}
}
