/*
 * Provides lazily loaded Stage, Rank, Cond, Bonus, Custom and PopupLevel for a GiftPackConfig
 * entry. Each getter calls Initialize. While m_Initialized is false, Initialize reads every value
 * by key into its backing field and then returns the result of base.Initialize. This class does
 * not override CondArgs.
 */
namespace ETHotfix
{
	public class GiftPackPassConfig : GiftPackConfig
	{
		 public override int Stage
		{
			get
			{
                // Whichever property is read first performs the load. Later reads only pass the
                // m_Initialized check.
                Initialize();
                return this.m_Stage;
            }
            
			 protected set
			{
                // Storing without calling Initialize lets InitializeGeneratedFields use this
                // setter without re-entering the load.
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
		public GiftPackPassConfig()
		{
			// Clears the inherited m_HasBonus flag for every instance of this type.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // A repeat call returns false and leaves the fields untouched.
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
				// The keys are literal strings matching the property names, so renaming a property
				// does not change the lookup.
				Stage = QueryInt("Stage" );
				Rank = QueryInt("Rank" );
				Cond = QueryInt("Cond" );
				Bonus = QueryInt("Bonus" );
				Custom = QueryIntArrayS("Custom" );
				PopupLevel = QueryInt("PopupLevel" );
			}
	}
}
