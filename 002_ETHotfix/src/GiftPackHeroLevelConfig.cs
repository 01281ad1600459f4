/*
 * Offers Stage, Rank, Cond, Bonus, Custom and PopupLevel for a GiftPackConfig entry, loaded on
 * first use. Each getter calls Initialize. While m_Initialized is false, Initialize assigns all
 * six fields through the protected setters and then returns the result of base.Initialize.
 * CondArgs is not overridden in this class.
 */
namespace ETHotfix
{
	public class GiftPackHeroLevelConfig : GiftPackConfig
	{
		 public override int Stage
		{
			get
			{
                // The first read of any property performs the load. Later reads only pass the
                // m_Initialized check.
                Initialize();
                return this.m_Stage;
            }
            
			 protected set
			{
                // Writing the field without calling Initialize lets the loader use this setter
                // without re-entering the load.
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
		public GiftPackHeroLevelConfig()
		{
			// Every instance of this type starts with the inherited m_HasBonus flag set to false.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Once initialized, a repeat call returns false and reloads nothing.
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
				// Custom is read as an int array through QueryIntArrayS. The other keys are plain
				// ints, each named after its property.
				Stage = QueryInt("Stage" );
				Rank = QueryInt("Rank" );
				Cond = QueryInt("Cond" );
				Bonus = QueryInt("Bonus" );
				Custom = QueryIntArrayS("Custom" );
				PopupLevel = QueryInt("PopupLevel" );
			}
	}
}
