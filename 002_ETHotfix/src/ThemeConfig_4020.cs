/*
 * Pairs the Theme/ThemeDisplayConfig_4020 table with a row class of five overridden display fields
 * and three bonus id/count pairs. The category names that row type and file for its base, then
 * publishes itself through a static Instance once base EndInit is done. Each row stays unread
 * until a getter runs. Every getter calls Initialize, and its first run copies all columns through
 * the base query methods.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class ThemeDisplayConfig_4020Category : ThemeDisplayBaseConfigCategory
    {
		/// <summary>
		/// Null until EndInit on a category of this type finishes; each later EndInit overwrites
		/// it.
		/// </summary>
		public static ThemeDisplayConfig_4020Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(ThemeDisplayConfig_4020);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeDisplayConfig_4020";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

    public class ThemeDisplayConfig_4020: ThemeDisplayBaseConfig
    {
		protected int m_No;
		protected int m_Cond;
		protected int m_UnitId;
		protected int[] m_Heroes;
		protected int m_Dress;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		public override int No
		{
			get
			{
				// Every getter starts here, so the first read of any property fills the whole row.
				Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}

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

		public override int UnitId
		{
			get
			{
				Initialize();
				return this.m_UnitId;
			}
			protected set
			{
				this.m_UnitId = value;
			}
		}

		public override int[] Heroes
		{
			get
			{
				// The array returned is the one the row keeps, not a copy.
				Initialize();
				return this.m_Heroes;
			}
			protected set
			{
				this.m_Heroes = value;
			}
		}

		public override int Dress
		{
			get
			{
				Initialize();
				return this.m_Dress;
			}
			protected set
			{
				this.m_Dress = value;
			}
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		public int BonusId2
		{
			get
			{
				Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}

		public ThemeDisplayConfig_4020()
		{
		    m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Once m_Initialized is true, a call does nothing and returns false.
			if (this.m_Initialized)
			{
				return false;
			}

			// Columns are copied before base.Initialize runs, so they are already set when it
			// starts.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// No through Dress go through their protected setters, and the bonus pairs go straight
			// into fields. Neither path calls Initialize, so the fill never re-enters itself.
			this.No = base.QueryInt("No");
			this.Cond = base.QueryInt("Cond");
			this.UnitId = base.QueryInt("UnitId");
			this.Heroes = base.QueryIntArrayS("Heroes");
			this.Dress = base.QueryInt("Dress");
			this.m_BonusId1 = base.QueryInt("BonusId1");
			this.m_BonusNum1 = base.QueryInt("BonusNum1");
			this.m_BonusId2 = base.QueryInt("BonusId2");
			this.m_BonusNum2 = base.QueryInt("BonusNum2");
			this.m_BonusId3 = base.QueryInt("BonusId3");
			this.m_BonusNum3 = base.QueryInt("BonusNum3");
		}
	}
}
