/*
 * Exposes the Stage, Rank, Cond, Bonus, Custom and PopupLevel values of a GiftPackConfig entry,
 * loaded lazily. Each getter calls Initialize before returning its field. The first call made
 * while m_Initialized is false copies every value in and then defers to base.Initialize. CondArgs
 * is not overridden here, so it is not loaded by this class.
 */
namespace ETHotfix
{
	public class GiftPackHeroGainConfig : GiftPackConfig
	{
		 public override int Stage
		{
			get
			{
                // Any property read can be the one that performs the load, so the order of reads
                // does not matter.
                Initialize();
                return this.m_Stage;
            }
            
			 protected set
			{
                // The setter does not call Initialize, so the loader can assign through it without
                // recursion.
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
		public GiftPackHeroGainConfig()
		{
			// Sets the inherited m_HasBonus flag to false for every instance of this type.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Once initialized, this returns false and skips reloading. Otherwise the fields are
            // filled before base.Initialize runs.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Stops the JIT from inlining or optimizing this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
				// The lookup keys are string literals, so renaming a property leaves the key that
				// is read unchanged.
				Stage = QueryInt("Stage" );
				Rank = QueryInt("Rank" );
				Cond = QueryInt("Cond" );
				Bonus = QueryInt("Bonus" );
				Custom = QueryIntArrayS("Custom" );
				PopupLevel = QueryInt("PopupLevel" );
			}
	}
}
