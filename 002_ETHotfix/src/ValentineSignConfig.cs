/*
 * Declares the loader and row type for a sign table read from "Theme/ValentineSignConfig". The
 * category extends ThemeConfigCategory and exposes itself through the static Instance after
 * base.EndInit. Each row overrides No, Cond and Desc from ThemeConfig and adds three
 * BonusId/BonusNum pairs. All of them are filled from named columns the first time any getter
 * runs.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class ValentineSignConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Assigned only in EndInit, after the base has finished, so it is null while the table is
		/// still loading.
		/// </summary>
		public static ValentineSignConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(ValentineSignConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ValentineSignConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ValentineSignConfig : ThemeConfig
	{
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
				m_No = value;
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
				m_Cond = value;
			}
		}
		protected string m_Desc;
		/// <summary>
		/// Desc is the only text column in this row, so it is read with QueryString rather than
		/// QueryInt.
		/// </summary>
		public override string Desc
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
				m_BonusId1 = value;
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
				m_BonusNum1 = value;
			}
		}
		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		/// <summary>
		/// Flags these rows as carrying bonus data.
		/// </summary>
		public ValentineSignConfig()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false once m_Initialized is true. Otherwise it loads the columns before calling
		/// the base Initialize.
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

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// No, Cond and Desc use their protected setters, which only write the backing field,
			// so the load does not recurse into Initialize.
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			Desc = QueryString("Desc");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
