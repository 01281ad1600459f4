/*
 * Maps the "Theme/CarnivalCardConfig" table to rows holding Loops, No, Cond and one bonus id/count
 * pair, and exposes the category through the static Instance after EndInit. Row getters call
 * Initialize before returning, so the five columns are read together on the first access to any of
 * them.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute((int)(AppType.AllServer | (AppType.Client | AppType.Benchmark)))]
	public class CarnivalCardConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit completes; a later EndInit on another instance overwrites it.
		/// </summary>
		public static CarnivalCardConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(CarnivalCardConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "Theme/CarnivalCardConfig";
			}
		}
		public override void EndInit()
		{
			// Instance is assigned only after base.EndInit returns without throwing.
			base.EndInit();
			Instance = this;
		}
	}
	public class CarnivalCardConfig: ThemeConfig
	{
		protected int m_Loops;
		
		public override int Loops
		{
			get
			{
				// Loops overrides a base member, so base code that reads it also runs this lazy
				// load.
				Initialize();
				return m_Loops;
			}
			protected set
			{
				this.m_Loops = value;
			}
		}
		
		protected int m_No;
		
		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}
		
		protected int m_Cond;
		
		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}
		
		protected int m_BonusId1;
		
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		
		protected int m_BonusNum1;
		
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		
		public CarnivalCardConfig()
		{
			// Sets the inherited m_HasBonus flag to true before any column is read.
			this.m_HasBonus = true;
		}

		/// <summary>
		/// Returns false without requerying once m_Initialized is true. Otherwise it fills the
		/// fields and returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Loops, No and Cond use their protected setters, and the bonus pair is assigned
			// directly; none of these paths calls Initialize again.
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Cond = this.QueryInt("Cond");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
		}
	}
}
