/*
 * Provides Stage, Rank, Cond, Bonus, Custom and PopupLevel for a GiftPackConfig entry, loaded on
 * first access. Each getter calls Initialize. If m_Initialized is false, Initialize reads all six
 * values by key into the backing fields and then returns whatever base.Initialize returns.
 * CondArgs is not overridden here.
 */
namespace ETHotfix
{
	public class GiftPackPartConfig : GiftPackConfig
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
                // Storing without calling Initialize lets InitializeGeneratedFields assign through
                // this setter without recursion.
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
		public GiftPackPartConfig()
		{
			// Clears the inherited m_HasBonus flag for each instance of this type.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // A second call returns false and does not query again.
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
				// Custom is read as an int array through QueryIntArrayS. Every other key is a
				// plain int named after its property.
				Stage = QueryInt("Stage" );
				Rank = QueryInt("Rank" );
				Cond = QueryInt("Cond" );
				Bonus = QueryInt("Bonus" );
				Custom = QueryIntArrayS("Custom" );
				PopupLevel = QueryInt("PopupLevel" );
			}
	}
}
