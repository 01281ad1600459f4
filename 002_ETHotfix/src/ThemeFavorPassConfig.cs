/*
 * Binds the table file Theme/ThemeFavorPassConfig to the ThemeFavorPassConfig row type and
 * publishes the loaded category through a static Instance. Each row holds Loops, No, Cond, a
 * boolean Effect and four bonus id and count pairs. They are loaded together the first time any
 * property is read: Initialize reads the columns with QueryInt and QueryBoolean, then calls the
 * base Initialize. Later reads return the stored fields.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// OR-ing the AppType flags registers this category for the server and both client app types.
    /// </summary>
    [Config(AppType.Server | AppType.ClientM | AppType.ClientH)]
    public class ThemeFavorPassConfigCategory: ThemeConfigCategory
    {
        /// <summary>
        /// Null until EndInit runs. As a static slot, it holds whichever instance finished EndInit
        /// last.
        /// </summary>
        public static ThemeFavorPassConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof (ThemeFavorPassConfig); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeFavorPassConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Published only after base.EndInit returns, so an exception there leaves Instance as
            // it was.
            Instance = this;
        }
    }
	/// <summary>
	/// Derives from ThemeConfig; Loops, No, Cond and Effect override base members, while the four
	/// bonus pairs are declared only here.
	/// </summary>
	public class ThemeFavorPassConfig: ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected int m_Cond;
		/// <summary>
		/// The one boolean column, read through QueryBoolean rather than QueryInt.
		/// </summary>
		protected bool m_Effect;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;
		
		public override int Loops
		{
			get
			{
                // Every getter calls Initialize before returning. After m_Initialized is set, the
                // call returns at the guard.
                Initialize();
			    return m_Loops;
			}
			
			protected set
			{
			    m_Loops = value;
			}
		}
		
		public override int No
		{
			get
			{
                Initialize();
			    return m_No;
			}
			
			protected set
			{
			    m_No = value;
			}
		}
		
		public override int Cond
		{
			get
			{
                Initialize();
			    return m_Cond;
			}
			
			protected set
			{
			    m_Cond = value;
			}
		}
		
		public override bool Effect
		{
			get
			{
                Initialize();
			    return m_Effect;
			}
			
			protected set
			{
			    m_Effect = value;
			}
		}
		
		public int BonusId1
		{
			get
			{
                Initialize();
			    return m_BonusId1;
			}
			
			protected set
			{
			    m_BonusId1 = value;
			}
		}
		
		public int BonusNum1
		{
			get
			{
                Initialize();
			    return m_BonusNum1;
			}
			
			protected set
			{
			    m_BonusNum1 = value;
			}
		}
		
		public int BonusId2
		{
			get
			{
                Initialize();
			    return m_BonusId2;
			}
			
			protected set
			{
			    m_BonusId2 = value;
			}
		}
		
		public int BonusNum2
		{
			get
			{
                Initialize();
			    return m_BonusNum2;
			}
			
			protected set
			{
			    m_BonusNum2 = value;
			}
		}
		
		public int BonusId3
		{
			get
			{
                Initialize();
			    return m_BonusId3;
			}
			
			protected set
			{
			    m_BonusId3 = value;
			}
		}
		
		public int BonusNum3
		{
			get
			{
                Initialize();
			    return m_BonusNum3;
			}
			
			protected set
			{
			    m_BonusNum3 = value;
			}
		}
		
		/// <summary>
		/// The fourth bonus slot; like slots 1 to 3, it pairs an id with a count.
		/// </summary>
		public int BonusId4
		{
			get
			{
                Initialize();
			    return m_BonusId4;
			}
			
			protected set
			{
			    m_BonusId4 = value;
			}
		}
		
		public int BonusNum4
		{
			get
			{
                Initialize();
			    return m_BonusNum4;
			}
			
			protected set
			{
			    m_BonusNum4 = value;
			}
		}

		/// <summary>
		/// Sets the inherited bonus flag before any column is read.
		/// </summary>
		public ThemeFavorPassConfig() : base()
		{
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// Returns false and keeps all fields unchanged once m_Initialized is set. This class
			// reads the flag but never sets it.
			if (m_Initialized)
			{
				return false;
			}
			// Columns are loaded before base.Initialize runs. Example: the first read of Effect
			// makes eleven QueryInt calls and one QueryBoolean call, then calls base.Initialize;
			// reading BonusNum4 afterwards returns the stored value with no query.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// The attribute stops the runtime from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
            // Only setters and direct field writes appear here. A getter would call Initialize
            // again before base.Initialize had run.
            Loops = QueryInt("Loops");
            
            No = QueryInt("No");
            
            Cond = QueryInt("Cond");
            
            Effect = QueryBoolean("Effect");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
		}
	}
}
