/*
 * Exposes lazily loaded Stage, Rank, Cond, Bonus, Custom and PopupLevel for a GiftPackConfig
 * entry. Every getter calls Initialize. The first call with m_Initialized false fills the six
 * fields through the protected setters and then returns the result of base.Initialize. This class
 * does not override CondArgs.
 */
namespace ETHotfix
{
	public class GiftPackLevelConfig : GiftPackConfig
	{
		 public override int Stage
		{
			get
			{
                // Any property read can trigger the load, so reads need no set order and no prior
                // setup call.
                Initialize();
                return this.m_Stage;
            }
            
			 protected set
			{
                // The setter does not call Initialize, so assigning during the load does not
                // recurse.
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
		public GiftPackLevelConfig()
		{
			// Every instance of this type starts with the inherited m_HasBonus flag set to false.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Returns false and leaves the fields alone when already initialized.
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
