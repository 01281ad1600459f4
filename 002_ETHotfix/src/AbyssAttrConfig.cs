/*
 * Lists the rows of "Abyss/AbyssAttrConfig", each with a Key string, a Fix64 Value, an Int32
 * Weight and an IsAll flag. The category gives the ACategory loader its row type and file, then
 * stores itself as Instance in EndInit. Rows fill their fields lazily: the first property read
 * calls Initialize, which queries all four columns at once.
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ÉîÔÏºÀÏã×Ô¼ºÖ±½Ó¼ÓAttr±£´æ£¬  ÆäËüÍæ¼ÒµÄAttrÔÚ½ø²Ûµ½success°ü·â×°(Â¼Ïñ¼ÇÂ¼½±Àø)
	/// </summary>
	[Config(-1073741568)]
	public class AbyssAttrConfigCategory : ACategory<AbyssAttrConfig>
	{
		public static AbyssAttrConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(AbyssAttrConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Abyss/AbyssAttrConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// This is set only after base.EndInit returns, so Instance stays null until loading
			// has finished, and a later load overwrites it.
			AbyssAttrConfigCategory.Instance = this;
		}
	}

	public class AbyssAttrConfig : IConfig
	{
		#region FieldProtoBuf
		protected String m_Key;
		protected Fix64 m_Value;
		protected Int32 m_Weight;
		protected Boolean m_IsAll;
		#endregion

		#region PropertyProtoBuf
		/// <summary>
		/// Every getter calls Initialize first, so reading Key on a fresh row also fills Value,
		/// Weight and IsAll.
		/// </summary>
		public String Key
		{
			get
			{
				Initialize();
				return m_Key;
			}
			protected set
			{
				m_Key = value;
			}
		}

		public Fix64 Value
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

		public Int32 Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set
			{
				m_Weight = value;
			}
		}

		public Boolean IsAll
		{
			get
			{
				Initialize();
				return m_IsAll;
			}
			protected set
			{
				m_IsAll = value;
			}
		}

		#endregion

		public AbyssAttrConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Once m_Initialized is true, this returns false and reads nothing. Otherwise it copies
		/// the columns into the fields before base.Initialize decides the result.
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
			this.m_Key = this.QueryString("Key");
			this.m_Value = this.QueryFix64("Value");
			this.m_Weight = this.QueryInt("Weight");
			this.m_IsAll = this.QueryBoolean("IsAll");
		}

		#endregion
	}
}
