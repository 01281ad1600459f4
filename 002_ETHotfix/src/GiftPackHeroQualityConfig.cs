/*
 * Exposes Stage, Rank, Cond, CondArgs, Bonus, Custom and PopupLevel for a GiftPackConfig entry,
 * loading them on first access. Every getter calls Initialize. If m_Initialized is false,
 * Initialize fills all seven fields through the protected setters and then returns whatever
 * base.Initialize returns.
 */
namespace ETHotfix
{
	public class GiftPackHeroQualityConfig : GiftPackConfig
	{
		 public override int Stage
		{
			get
			{
                // No separate setup call is needed because any read performs the load first. After
                // that, the m_Initialized check returns at once.
                Initialize();
                return this.m_Stage;
            }
            
			 protected set
			{
                // The setter only stores the value and does not call Initialize, so
                // InitializeGeneratedFields can use it without recursion.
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
		 public override int[] CondArgs
		{
			get
			{
                Initialize();
                return this.m_CondArgs;
            }
            
			 protected set
			{
                this.m_CondArgs = value;
            }
        }

        protected int[] m_CondArgs;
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
		public GiftPackHeroQualityConfig()
		{
			// Clears the inherited m_HasBonus flag for each instance of this type.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Returns false when already initialized, leaving the fields unchanged.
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
				Stage = QueryInt("Stage" );
				Rank = QueryInt("Rank" );
				Cond = QueryInt("Cond" );
				// CondArgs and Custom are arrays read with QueryIntArrayS. Each key is a literal
				// equal to the property name.
				CondArgs = QueryIntArrayS("CondArgs" );
				Bonus = QueryInt("Bonus" );
				Custom = QueryIntArrayS("Custom" );
				PopupLevel = QueryInt("PopupLevel" );
			}
	}
}
