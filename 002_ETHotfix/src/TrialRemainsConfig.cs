/*
 * Holds one config row with eleven columns, read lazily. Every public getter calls Initialize
 * before returning its backing field, so the first read of any property loads all columns at once
 * through InitializeGeneratedFields, and later reads return the stored values. Setters are
 * protected, so outside code can only read the values. Text, integer and array columns come from
 * the base class helpers QueryString, QueryInt, QueryStringArrayS and QueryIntArrayS.
 */
namespace ETHotfix
{
	using System;
	using ETModel;
	
	public class TrialRemainsConfig: IConfig
	{
		protected string m_Name;
		public string Name
		{
			get
			{
				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		protected string m_Introduce;
		public string Introduce
		{
			get
			{
				this.Initialize();
				return this.m_Introduce;
			}
			protected set
			{
				m_Introduce = value;
			}
		}
		protected string[] m_IntValue;
		public string[] IntValue
		{
			get
			{
				this.Initialize();
				return this.m_IntValue;
			}
			protected set
			{
				m_IntValue = value;
			}
		}
		protected int m_Quality;
		public int Quality
		{
			get
			{
				this.Initialize();
				return this.m_Quality;
			}
			protected set
			{
				m_Quality = value;
			}
		}
		protected int m_Type;
		public int Type
		{
			get
			{
				this.Initialize();
				return this.m_Type;
			}
			protected set
			{
				m_Type = value;
			}
		}
		protected int m_Weight;
		public int Weight
		{
			get
			{
				this.Initialize();
				return this.m_Weight;
			}
			protected set
			{
				m_Weight = value;
			}
		}
		protected string[] m_Attr;
		public string[] Attr
		{
			get
			{
				this.Initialize();
				return this.m_Attr;
			}
			protected set
			{
				m_Attr = value;
			}
		}
		protected int[] m_AttrValue;
		public int[] AttrValue
		{
			get
			{
				this.Initialize();
				return this.m_AttrValue;
			}
			protected set
			{
				m_AttrValue = value;
			}
		}
		protected int[] m_Race;
		public int[] Race
		{
			get
			{
				this.Initialize();
				return this.m_Race;
			}
			protected set
			{
				m_Race = value;
			}
		}
		protected int m_Buff;
		public int Buff
		{
			get
			{
				this.Initialize();
				return this.m_Buff;
			}
			protected set
			{
				m_Buff = value;
			}
		}
		protected string m_Behave;
		public string Behave
		{
			get
			{
				this.Initialize();
				return this.m_Behave;
			}
			protected set
			{
				m_Behave = value;
			}
		}

		/// <summary>
		/// The constructor only sets m_HasBonus to false. No column is read here; columns are read
		/// on the first property access.
		/// </summary>
		public TrialRemainsConfig() {
			this.m_HasBonus = false;
		}

		/// <summary>
		/// Returns false without reloading when m_Initialized is already set. Otherwise it fills
		/// every backing field first and then returns base.Initialize's result, so the fields are
		/// populated before the base step runs.
		/// </summary>
		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize ();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this method. Each
		/// line copies one named column into its backing field.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_Name = base.QueryString("Name");
			this.m_Introduce = base.QueryString("Introduce");
			this.m_IntValue = base.QueryStringArrayS("IntValue");
			this.m_Quality = base.QueryInt("Quality");
			this.m_Type = base.QueryInt("Type");
			this.m_Weight = base.QueryInt("Weight");
			this.m_Attr = base.QueryStringArrayS("Attr");
			this.m_AttrValue = base.QueryIntArrayS("AttrValue");
			this.m_Race = base.QueryIntArrayS("Race");
			this.m_Buff = base.QueryInt("Buff");
			this.m_Behave = base.QueryString("Behave");
			// generated over
		}
	}
}
