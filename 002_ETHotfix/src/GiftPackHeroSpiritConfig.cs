/*
 * Provides Stage, Rank, Cond, Bonus, Custom and PopupLevel for a GiftPackConfig entry, loaded
 * lazily. Each getter calls Initialize. The first call with m_Initialized false reads every value
 * by key, stores it through a protected setter, and then returns the result of base.Initialize.
 * CondArgs is not overridden here.
 */
namespace ETHotfix
{
	public class GiftPackHeroSpiritConfig : GiftPackConfig
	{
		 public override int Stage
		{
			get
			{
                // Whichever property is read first performs the load, so the order of reads does
                // not matter.
                Initialize();
                return this.m_Stage;
            }
            
			 protected set
			{
                // The setter does not call Initialize, which keeps the loader from re-entering
                // itself.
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
		public GiftPackHeroSpiritConfig()
		{
			// The inherited m_HasBonus flag is false for every instance of this type.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // A repeat call returns false and does not query again.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
				// The keys are string literals, so renaming a property leaves the queried key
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
