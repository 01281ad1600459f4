/*
 * Holds Stage, Rank, Cond, Bonus, Custom and PopupLevel for a GiftPackConfig entry, filled when
 * any of them is first read. Each getter calls Initialize. While m_Initialized is false,
 * Initialize copies the six values in through the protected setters and then returns what
 * base.Initialize returns. CondArgs is not overridden.
 */
namespace ETHotfix
{
	public class GiftPackHolyConfig : GiftPackConfig
	{
		 public override int Stage
		{
			get
			{
                // The first read performs the load. After that, only the m_Initialized check runs.
                Initialize();
                return this.m_Stage;
            }
            
			 protected set
			{
                // This only stores the value and does not call Initialize, so the loader can use
                // it without recursion.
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
		public GiftPackHolyConfig()
		{
			// Sets the inherited m_HasBonus flag to false for every instance of this type.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Once initialized, this returns false and keeps the loaded values.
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
				// Each key is a literal equal to its property name. Custom alone is an array, read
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
