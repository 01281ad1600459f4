/*
 * Gives on-demand access to the Stage, Rank, Cond, CondArgs, Bonus, Custom and PopupLevel values
 * of a GiftPackConfig entry. Every getter calls Initialize first. While m_Initialized is false,
 * Initialize fills all seven backing fields through the protected setters and then returns
 * whatever base.Initialize returns.
 */
namespace ETHotfix
{
	public class GiftPackHeroDateConfig : GiftPackConfig
	{
		 public override int Stage
		{
			get
			{
                // Reading any property triggers the load, so callers need no separate setup call.
                // Once m_Initialized is true, Initialize returns at once and this read costs only
                // that check.
                Initialize();
                return this.m_Stage;
            }
            
			 protected set
			{
                // The setters only write the field and never call Initialize, so
                // InitializeGeneratedFields can assign through them without re-entering the load.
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
		public GiftPackHeroDateConfig()
		{
			// Clears the inherited m_HasBonus flag for every instance of this type.
			this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // A repeat call returns false and leaves the loaded values as they are.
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
				Stage = QueryInt("Stage" );
				Rank = QueryInt("Rank" );
				Cond = QueryInt("Cond" );
				// CondArgs and Custom are int arrays read with QueryIntArrayS. The other values
				// use QueryInt, each keyed by a literal equal to the property name.
				CondArgs = QueryIntArrayS("CondArgs" );
				Bonus = QueryInt("Bonus" );
				Custom = QueryIntArrayS("Custom" );
				PopupLevel = QueryInt("PopupLevel" );
			}
	}
}
