/*
 * Provides lazily loaded Stage, Rank, Cond, Bonus, Custom and PopupLevel values for a
 * GiftPackConfig entry. Every getter calls Initialize, which does nothing but return false once
 * m_Initialized is true. Before that, it fills the six backing fields through the protected
 * setters and then returns the result of base.Initialize. CondArgs is not overridden by this
 * class.
 */
namespace ETHotfix
{
	public class GiftPackHeroLevel2Config : GiftPackConfig
	{
		 public override int Stage
		{
			get
			{
                // Triggers the load on first access, so no property can return its field before
                // the values have been queried.
                Initialize();
                return this.m_Stage;
            }
            
			 protected set
			{
                // This writes only the field and does not call Initialize, which keeps
                // InitializeGeneratedFields from re-entering the load.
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
		public GiftPackHeroLevel2Config()
		{
			// Every instance of this type starts with the inherited m_HasBonus flag set to false.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // A second call returns false without touching the fields.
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
				// Each key is a literal equal to the property name. Custom is the only array and
				// is read with QueryIntArrayS.
				Stage = QueryInt("Stage" );
				Rank = QueryInt("Rank" );
				Cond = QueryInt("Cond" );
				Bonus = QueryInt("Bonus" );
				Custom = QueryIntArrayS("Custom" );
				PopupLevel = QueryInt("PopupLevel" );
			}
	}
}
