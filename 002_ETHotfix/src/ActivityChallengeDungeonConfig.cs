/*
 * Defines an activity table read from "Activity/ActivityChallengeDungeonConfig", with a category
 * derived from ActivityConfigCategory and rows derived from ActivityConfig. Each row overrides the
 * base's Loops, No, Cond, Product, Name and Desc with its own fields. These are filled from the
 * columns of the same names on first access. The category stores itself in its own static Instance
 * once EndInit has finished.
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ÌôÕ½²ØÂ¦»î¶¯
	/// </summary>
	[Config(-1073741568)]
	public class ActivityChallengeDungeonConfigCategory : ActivityConfigCategory
	{
		public static ActivityChallengeDungeonConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(ActivityChallengeDungeonConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Activity/ActivityChallengeDungeonConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// This is assigned after base.EndInit, so the field is null until this table has
			// loaded.
			ActivityChallengeDungeonConfigCategory.Instance = this;
		}
	}

	public class ActivityChallengeDungeonConfig : ActivityConfig
	{
		#region FieldProtoBuf
		protected Int32 m_Loops;
		protected Int32 m_No;
		protected Int32 m_Cond;
		protected String m_Product;
		protected String m_Name;
		protected String m_Desc;
		#endregion

		#region PropertyProtoBuf
		public override Int32 Loops
		{
			get
			{
				Initialize();
				return m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}

		public override Int32 No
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

		public override Int32 Cond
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

		public override String Product
		{
			get
			{
				Initialize();
				return m_Product;
			}
			protected set
			{
				m_Product = value;
			}
		}

		public override String Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}

		public override String Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set
			{
				m_Desc = value;
			}
		}

		#endregion

		public ActivityChallengeDungeonConfig()
		{
			// This row type has no bonus columns and sets m_HasBonus to false.
			m_HasBonus = false;
		}

		/// <summary>
		/// Returns false without querying once m_Initialized is set, so only the first property
		/// read pays for the six column lookups.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}

		#region Proto
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Cond = this.QueryInt("Cond");
			// Product, Name and Desc are read as strings, and the other three as Int32.
			this.Product = this.QueryString("Product");
			this.Name = this.QueryString("Name");
			this.Desc = this.QueryString("Desc");
		}

		#endregion
	}
}
