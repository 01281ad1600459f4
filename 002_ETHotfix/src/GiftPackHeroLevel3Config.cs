/*
 * Holds Stage, Rank, Cond, Bonus, Custom and PopupLevel for a GiftPackConfig entry, filled the
 * first time any of them is read. Each getter calls Initialize. When m_Initialized is false,
 * Initialize reads every value with QueryInt or QueryIntArrayS and then returns what
 * base.Initialize returns. This class does not override CondArgs.
 */
namespace ETHotfix
{
	public class GiftPackHeroLevel3Config : GiftPackConfig
	{
		 public override int Stage
		{
			get
			{
                // Reads may come in any order because whichever comes first performs the load.
                Initialize();
                return this.m_Stage;
            }
            
			 protected set
			{
                // The setter does not call Initialize, so assigning through it during loading
                // cannot recurse.
                this.m_Stage = value;
            }
        }

        protected int m_Stage;
		 public override int Rank
		{
			get
			{
                Initialize();
                return this.m_Rank;
            }
            
			 protected set
			{
                this.m_Rank = value;
            }
        }

        protected int m_Rank;
		 public override int Cond
		{
			get
			{
                Initialize();
                return this.m_Cond;
            }
            
			 protected set
			{
                this.m_Cond = value;
            }
        }

        protected int m_Cond;
		 public override int Bonus
		{
			get
			{
                Initialize();
                return this.m_Bonus;
            }
            
			 protected set
			{
                this.m_Bonus = value;
            }
        }

        protected int m_Bonus;
		 public override int[] Custom
		{
			get
			{
                Initialize();
                return this.m_Custom;
            }
            
			 protected set
			{
                this.m_Custom = value;
            }
        }

        protected int[] m_Custom;
		 public override int PopupLevel
		{
			get
			{
                Initialize();
                return this.m_PopupLevel;
            }
            
			 protected set
			{
                this.m_PopupLevel = value;
            }
        }

        protected int m_PopupLevel;
		public GiftPackHeroLevel3Config()
		{
			// The inherited m_HasBonus flag is set to false for every instance of this type.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Returns false and keeps the current values when already initialized. Otherwise the
            // fields are filled before the base class runs.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Keeps the JIT from inlining or optimizing this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
				// The keys are literal strings, so renaming a property does not change which value
				// is queried.
				Stage = QueryInt("Stage" );
				Rank = QueryInt("Rank" );
				Cond = QueryInt("Cond" );
				Bonus = QueryInt("Bonus" );
				Custom = QueryIntArrayS("Custom" );
				PopupLevel = QueryInt("PopupLevel" );
			}
	}
}
