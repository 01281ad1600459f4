/*
 * Holds Stage, Rank, Cond, Bonus, Custom and PopupLevel for a GiftPackConfig entry, filled lazily.
 * Every getter calls Initialize. While m_Initialized is false, Initialize assigns each value
 * through its protected setter and then returns the result of base.Initialize. This class does not
 * override CondArgs.
 */
namespace ETHotfix
{
	public class GiftPackPartExConfig : GiftPackConfig
	{
		 public override int Stage
		{
			get
			{
                // The first read of any property performs the load, so no separate initialization
                // step is needed.
                Initialize();
                return this.m_Stage;
            }
            
			 protected set
			{
                // The setter writes only the field and does not call Initialize, so the loader
                // never re-enters itself.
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
		public GiftPackPartExConfig()
		{
			// The inherited m_HasBonus flag is set to false for every instance of this type.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Once initialized, this returns false and keeps the current values.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Prevents the JIT from inlining or optimizing this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
				// The keys are literal strings, so renaming a property leaves the queried key
				// unchanged.
				Stage = QueryInt("Stage" );
				Rank = QueryInt("Rank" );
				Cond = QueryInt("Cond" );
				Bonus = QueryInt("Bonus" );
				Custom = QueryIntArrayS("Custom" );
				PopupLevel = QueryInt("PopupLevel" );
			}
	}
}
