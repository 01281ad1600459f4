/*
 * Maps the "Theme/CarnivalDisplayConfig" table to rows holding Group, Type, ItemId, an int array
 * Output and a Fix64 array Output2. The category publishes itself through the static Instance
 * after EndInit. Every getter calls Initialize, so the five columns, including both arrays, are
 * read together on the first property access. Later calls skip the read once m_Initialized is set.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute((int)(AppType.AllServer | (AppType.Client | AppType.Benchmark)))]
	public class CarnivalDisplayConfigCategory : ThemeAssignConfigCategory
	{
		/// <summary>
		/// Null until EndInit has run; a later EndInit on another instance replaces it.
		/// </summary>
		public static CarnivalDisplayConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(CarnivalDisplayConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "Theme/CarnivalDisplayConfig";
			}
		}
		public override void EndInit()
		{
			// Instance is assigned only after base.EndInit returns normally.
			base.EndInit();
			Instance = this;
		}
	}
	public class CarnivalDisplayConfig: ThemeAssignConfig
	{
		protected int m_Group;
		
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				this.m_Group = value;
			}
		}
		
		protected int m_Type;
		
		public override int Type
		{
			get
			{
				Initialize();
				return m_Type;
			}
			protected set
			{
				this.m_Type = value;
			}
		}
		
		protected int m_ItemId;
		
		public override int ItemId
		{
			get
			{
				Initialize();
				return m_ItemId;
			}
			protected set
			{
				this.m_ItemId = value;
			}
		}
		
		protected int[] m_Output;
		
		public override int[] Output
		{
			get
			{
				// The getter hands back the stored array itself, so any element a caller changes
				// is changed in this row as well.
				Initialize();
				return m_Output;
			}
			protected set
			{
				this.m_Output = value;
			}
		}
		
		protected global::Fix64[] m_Output2;
		
		public override global::Fix64[] Output2
		{
			get
			{
				// Like Output, this returns the stored array reference rather than a copy.
				Initialize();
				return m_Output2;
			}
			protected set
			{
				this.m_Output2 = value;
			}
		}
		
		public CarnivalDisplayConfig()
		{
			// Unlike the other rows in these files, this one sets the inherited m_HasBonus flag to
			// false.
			this.m_HasBonus = false;
		}

		/// <summary>
		/// Returns false without re-reading once m_Initialized is true. Otherwise it fills the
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
			this.Group = this.QueryInt("Group");
			this.Type = this.QueryInt("Type");
			this.ItemId = this.QueryInt("ItemId");
			// Output and Output2 are the only columns read as arrays, through QueryIntArrayS and
			// QueryFix64ArrayS; the other three are single ints.
			this.Output = this.QueryIntArrayS("Output");
			this.Output2 = this.QueryFix64ArrayS("Output2");
		}
	}
}
