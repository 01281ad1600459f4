/*
 * Ties the Activity/ActivityFFishConfig resource to the ActivityFFishConfig row type through a
 * category that sets its static Instance once EndInit completes. Rows expose Loops, No, Cond,
 * Product, Name and Desc. Each getter runs Initialize, whose first pass copies those columns from
 * the base query methods and then calls base.Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ActivityFFishConfigCategory : ActivityConfigCategory
	{
		public static ActivityFFishConfigCategory Instance;
		public override Type ConfigType
		{ 
			get
			{
				return typeof(ActivityFFishConfig);
			}
		}

		public override string ConfigFile
		{ 
			get
			{
				return "Activity/ActivityFFishConfig";
			}
		}

		public override void  EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ActivityFFishConfig: ActivityConfig
	{
		protected int m_Loops = 0;

		public override int Loops { get { Initialize(); return m_Loops;} protected set { m_Loops = value; } }
		protected int m_No = 0;

		public override int No { get { Initialize(); return m_No;} protected set { m_No = value; } }
		protected int m_Cond = 0;

		public override int Cond { get { Initialize(); return m_Cond;} protected set { m_Cond = value; } }
		protected string m_Product = default;

		public override string Product { get { Initialize(); return m_Product;} protected set { m_Product = value; } }
		protected string m_Name = default;

		public override string Name { get { Initialize(); return m_Name;} protected set { m_Name = value; } }
		protected string m_Desc = default;

		public override string Desc { get { Initialize(); return m_Desc;} protected set { m_Desc = value; } }
		public ActivityFFishConfig()
		{
			// Set to false because this row has no bonus columns.
			m_HasBonus = false;		
		}
		
		public override bool Initialize()
		{
			// Returns false without touching the fields once m_Initialized is set.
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
			// String columns use QueryString and numeric ones use QueryInt, in the order the
			// properties are declared.
			Product = base.QueryString("Product");
			Name = base.QueryString("Name");
			Desc = base.QueryString("Desc");
		}
	}
}
