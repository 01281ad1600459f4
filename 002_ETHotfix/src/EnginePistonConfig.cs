/*
 * Declares two client tables. EnginePistonConfig rows pair a piston value with a diamond amount
 * under an ACategory. EngineTalentAttrConfig rows sit under BaseAttrConfigCategory, override its
 * Attr and Value, and add a Cond column. Both rows load lazily through Initialize, and each
 * category stores itself in Instance after base.EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
        [Config(AppType.Client)]
		public class EnginePistonConfigCategory : ACategory<EnginePistonConfig>
		{
			public static EnginePistonConfigCategory Instance;

			public override Type ConfigType
			{
				get
				{
					return typeof (EnginePistonConfig);
				}
			}

			public override string ConfigFile
			{
				get
				{
					// Unlike the Emblem and Attr categories, this path has no folder prefix.
					return "EnginePistonConfig";
				}
			}

			public override void EndInit()
			{
				base.EndInit();
				Instance = this;
			}
		}

    public class EnginePistonConfig : IConfig
    {

		#region Variable

		protected int m_Piston;

		protected int m_Diamond;

		#endregion

		public int Piston
		{
			get
			{
				Initialize();
				return m_Piston;
			}
			protected set
			{
				m_Piston = value;
			}
		}
		public int Diamond
		{
			get
			{
				Initialize();
				return m_Diamond;
			}
			protected set
			{
				m_Diamond = value;
			}
		}

		public EnginePistonConfig()
		{
			m_HasBonus = false;
		}
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
			m_Piston = (QueryInt("Piston"));
			m_Diamond = (QueryInt("Diamond"));
		}
    }
        [Config(AppType.Client)]
		public class EngineTalentAttrConfigCategory : BaseAttrConfigCategory
		{
			public static EngineTalentAttrConfigCategory Instance;

			public override Type ConfigType
			{
				get
				{
					return typeof (EngineTalentAttrConfig);
				}
			}

			public override string ConfigFile
			{
				get
				{
					return "Attr/EngineTalentAttrConfig";
				}
			}

			public override void EndInit()
			{
				base.EndInit();
				Instance = this;
			}
		}

    /// <summary>
    /// Attr is a string and Value is a Fix64, both overriding BaseAttrConfig; Cond is an int local
    /// to this row.
    /// </summary>
    public class EngineTalentAttrConfig : BaseAttrConfig
    {

		#region Variable

		protected string m_Attr;

		protected Fix64 m_Value;

		protected int m_Cond;

		#endregion

		public override string Attr
		{
			get
			{
				Initialize();
				return m_Attr;
			}
			protected set
			{
				m_Attr = value;
			}
		}
		public override Fix64 Value
		{
			get
			{
				Initialize();
				return m_Value;
			}
			protected set
			{
				m_Value = value;
			}
		}
		public int Cond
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

		public EngineTalentAttrConfig()
		{
			m_HasBonus = false;
		}
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
			// Attr and Value go through their setters because they override base members, while
			// Cond is written directly to its field.
			Attr = (QueryString("Attr"));
			Value = (QueryFix64("Value"));
			m_Cond = (QueryInt("Cond"));
		}
    }
}
