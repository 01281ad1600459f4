/*
 * Pairs a category, which names the row type and the data file "EngramForgeEntryConfig", with a
 * row class whose twenty-one attribute columns are all read as Fix64 arrays. The category's
 * EndInit runs the base step and then publishes itself through the static Instance, so lookups
 * through Instance work only after that call. Rows fill their arrays lazily: the first read of any
 * public property calls Initialize, which queries every column and then defers to the base class.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public partial class EngramForgeEntryConfigCategory: ACategory< EngramForgeEntryConfig>
	{
		/// <summary>
		/// Static, so the category is reachable without a reference. It stays null until EndInit
		/// has run, and a later EndInit on another instance replaces it.
		/// </summary>
		public static EngramForgeEntryConfigCategory Instance;

		public override System.Type ConfigType
		{
			get{ return typeof(EngramForgeEntryConfig); }
		}

		/// <summary>
		/// Path of this table's data file, with no folder prefix, unlike the Activity and Equip
		/// tables in this document.
		/// </summary>
		public override string ConfigFile
		{
			get{ return "EngramForgeEntryConfig";}
		}

		/// <summary>
		/// base.EndInit runs first, so Instance is set only after the base work has finished. If
		/// the base call throws, Instance keeps its previous value.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public partial class EngramForgeEntryConfig: IConfig
	{
		public EngramForgeEntryConfig() 
		{
// m_HasBonus is false for these rows, whereas the gift and exercise-reward rows set it to true.
this.m_HasBonus = false;

		}

		/// <summary>
		/// If m_Initialized is still false, this reads all columns and returns the base result.
		/// Once it is true, a call returns false without touching the fields. Every property getter
		/// below calls this, so callers never need to call it themselves.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();

			return base.Initialize();
		}

		



		/// <summary>
		/// The attribute tells the runtime not to inline or optimize this method. Each line passes
		/// a column name to a query and stores the result in the matching backing member.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			 // Column names and member names line up one to one. Adding a column therefore takes a
			 // line here plus a protected/public member pair below.
			 this.m_G_HpPercent = base.QueryFix64ArrayS("G_HpPercent");
			 this.m_G_AtkPercent = base.QueryFix64ArrayS("G_AtkPercent");
			 this.m_G_DefendPercent = base.QueryFix64ArrayS("G_DefendPercent");
			 this.m_Crit = base.QueryFix64ArrayS("Crit");
			 this.m_CritResist = base.QueryFix64ArrayS("CritResist");
			 this.m_DodgeValue = base.QueryFix64ArrayS("DodgeValue");
			 this.m_HitValue = base.QueryFix64ArrayS("HitValue");
			 this.m_ToAbnormalDamage = base.QueryFix64ArrayS("ToAbnormalDamage");
			 this.m_AbnormalDamageReduce = base.QueryFix64ArrayS("AbnormalDamageReduce");
			 this.m_G_IntPercent = base.QueryFix64ArrayS("G_IntPercent");
			 this.m_G_AtnPercent = base.QueryFix64ArrayS("G_AtnPercent");
			 this.m_G_ResPercent = base.QueryFix64ArrayS("G_ResPercent");
			 this.m_G_DefPercent = base.QueryFix64ArrayS("G_DefPercent");
			 this.m_Damage = base.QueryFix64ArrayS("Damage");
			 this.m_Hp = base.QueryFix64ArrayS("Hp");
			 this.m_Atk = base.QueryFix64ArrayS("Atk");
			 this.m_Defend = base.QueryFix64ArrayS("Defend");
			 this.m_Int = base.QueryFix64ArrayS("Int");
			 this.m_Atn = base.QueryFix64ArrayS("Atn");
			 this.m_Res = base.QueryFix64ArrayS("Res");
			 this.m_Def = base.QueryFix64ArrayS("Def");
		}



		/// <summary>
		/// Getters return the stored array itself, not a copy. Writing into a returned array
		/// changes what every later read of that property sees.
		/// </summary>
		protected Fix64[] m_G_HpPercent { get; set; }
		public Fix64[] G_HpPercent { get { Initialize(); return this.m_G_HpPercent; } protected set { this.m_G_HpPercent = value; } }
		protected Fix64[] m_G_AtkPercent { get; set; }
		public Fix64[] G_AtkPercent { get { Initialize(); return this.m_G_AtkPercent; } protected set { this.m_G_AtkPercent = value; } }
		protected Fix64[] m_G_DefendPercent { get; set; }
		public Fix64[] G_DefendPercent { get { Initialize(); return this.m_G_DefendPercent; } protected set { this.m_G_DefendPercent = value; } }
		protected Fix64[] m_Crit { get; set; }
		public Fix64[] Crit { get { Initialize(); return this.m_Crit; } protected set { this.m_Crit = value; } }
		protected Fix64[] m_CritResist { get; set; }
		public Fix64[] CritResist { get { Initialize(); return this.m_CritResist; } protected set { this.m_CritResist = value; } }
		protected Fix64[] m_DodgeValue { get; set; }
		public Fix64[] DodgeValue { get { Initialize(); return this.m_DodgeValue; } protected set { this.m_DodgeValue = value; } }
		protected Fix64[] m_HitValue { get; set; }
		public Fix64[] HitValue { get { Initialize(); return this.m_HitValue; } protected set { this.m_HitValue = value; } }
		protected Fix64[] m_ToAbnormalDamage { get; set; }
		public Fix64[] ToAbnormalDamage { get { Initialize(); return this.m_ToAbnormalDamage; } protected set { this.m_ToAbnormalDamage = value; } }
		protected Fix64[] m_AbnormalDamageReduce { get; set; }
		public Fix64[] AbnormalDamageReduce { get { Initialize(); return this.m_AbnormalDamageReduce; } protected set { this.m_AbnormalDamageReduce = value; } }
		protected Fix64[] m_G_IntPercent { get; set; }
		public Fix64[] G_IntPercent { get { Initialize(); return this.m_G_IntPercent; } protected set { this.m_G_IntPercent = value; } }
		protected Fix64[] m_G_AtnPercent { get; set; }
		public Fix64[] G_AtnPercent { get { Initialize(); return this.m_G_AtnPercent; } protected set { this.m_G_AtnPercent = value; } }
		protected Fix64[] m_G_ResPercent { get; set; }
		public Fix64[] G_ResPercent { get { Initialize(); return this.m_G_ResPercent; } protected set { this.m_G_ResPercent = value; } }
		protected Fix64[] m_G_DefPercent { get; set; }
		public Fix64[] G_DefPercent { get { Initialize(); return this.m_G_DefPercent; } protected set { this.m_G_DefPercent = value; } }
		protected Fix64[] m_Damage { get; set; }
		public Fix64[] Damage { get { Initialize(); return this.m_Damage; } protected set { this.m_Damage = value; } }
		protected Fix64[] m_Hp { get; set; }
		public Fix64[] Hp { get { Initialize(); return this.m_Hp; } protected set { this.m_Hp = value; } }
		protected Fix64[] m_Atk { get; set; }
		public Fix64[] Atk { get { Initialize(); return this.m_Atk; } protected set { this.m_Atk = value; } }
		protected Fix64[] m_Defend { get; set; }
		public Fix64[] Defend { get { Initialize(); return this.m_Defend; } protected set { this.m_Defend = value; } }
		protected Fix64[] m_Int { get; set; }
		public Fix64[] Int { get { Initialize(); return this.m_Int; } protected set { this.m_Int = value; } }
		protected Fix64[] m_Atn { get; set; }
		public Fix64[] Atn { get { Initialize(); return this.m_Atn; } protected set { this.m_Atn = value; } }
		protected Fix64[] m_Res { get; set; }
		public Fix64[] Res { get { Initialize(); return this.m_Res; } protected set { this.m_Res = value; } }
		protected Fix64[] m_Def { get; set; }
		public Fix64[] Def { get { Initialize(); return this.m_Def; } protected set { this.m_Def = value; } }
	}
}
