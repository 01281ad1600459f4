/*
 * Binds the ActivityFChapterConfig row type to its table. The category reports that type and the
 * resource path Activity/ActivityFChapterConfig, and it publishes itself in a static Instance once
 * its EndInit completes. Each row reads seven columns (Loops, No, Cond, Worth, Product, Name,
 * Desc) lazily: every getter calls Initialize, and the first call fills the fields from QueryInt
 * or QueryString.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ActivityFChapterConfigCategory : ActivityConfigCategory
	{
		/// <summary>
		/// Null until EndInit has run; when several category objects finish EndInit, the last one
		/// is kept.
		/// </summary>
		public static ActivityFChapterConfigCategory Instance;
		public override Type ConfigType
		{ 
			get
			{
				return typeof(ActivityFChapterConfig);
			}
		}

		public override string ConfigFile
		{ 
			get
			{
				return "Activity/ActivityFChapterConfig";
			}
		}

		public override void  EndInit()
		{
			// The base finishes its own setup before Instance is assigned.
			base.EndInit();
			Instance = this;
		}
	}

	public class ActivityFChapterConfig: ActivityConfig
	{
		protected int m_Loops = 0;

		public override int Loops { get { Initialize(); return m_Loops;} protected set { m_Loops = value; } }
		protected int m_No = 0;

		public override int No { get { Initialize(); return m_No;} protected set { m_No = value; } }
		protected int m_Cond = 0;

		public override int Cond { get { Initialize(); return m_Cond;} protected set { m_Cond = value; } }
		protected int m_Worth = 0;

		public override int Worth { get { Initialize(); return m_Worth;} protected set { m_Worth = value; } }
		protected string m_Product = default;

		public override string Product { get { Initialize(); return m_Product;} protected set { m_Product = value; } }
		protected string m_Name = default;

		public override string Name { get { Initialize(); return m_Name;} protected set { m_Name = value; } }
		protected string m_Desc = default;

		public override string Desc { get { Initialize(); return m_Desc;} protected set { m_Desc = value; } }
		public ActivityFChapterConfig()
		{
			// False here because this row reads no bonus columns.
			m_HasBonus = false;		
		}
		
		public override bool Initialize()
		{
			if (this.m_Initialized)
				return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = base.QueryInt("Loops");
			No = base.QueryInt("No");
			Cond = base.QueryInt("Cond");
			Worth = base.QueryInt("Worth");
			Product = base.QueryString("Product");
			Name = base.QueryString("Name");
			Desc = base.QueryString("Desc");
		}
	}
}
