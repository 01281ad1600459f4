/*
 * Exposes Stage, Rank, Cond, Bonus, Custom and PopupLevel for a GiftPackConfig entry, loaded when
 * first read. Each getter calls Initialize. The first call with m_Initialized false fills the six
 * fields through the protected setters and then returns what base.Initialize returns. CondArgs is
 * not overridden in this class.
 */
namespace ETHotfix
{
	public class GiftPackPartQualityConfig : GiftPackConfig
	{
		 public override int Stage
		{
			get
			{
                // Any read triggers the load, so reads may come in any order. Once loaded, only
                // the m_Initialized check runs.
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
		public GiftPackPartQualityConfig()
		{
			// Every instance of this type starts with the inherited m_HasBonus flag set to false.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Returns false without reloading when already initialized.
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
				// Each key is a literal equal to the property name. Custom alone is an array, read
				// with QueryIntArrayS.
				Stage = QueryInt("Stage" );
				Rank = QueryInt("Rank" );
				Cond = QueryInt("Cond" );
				Bonus = QueryInt("Bonus" );
				Custom = QueryIntArrayS("Custom" );
				PopupLevel = QueryInt("PopupLevel" );
			}
	}
}
