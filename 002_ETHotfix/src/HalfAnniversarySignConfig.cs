/*
 * Describes the sign-in table as two types. A category names the row class and the resource path
 * it loads from, and a row class reads its columns on first access. ConfigType links the two by
 * reporting which class the category pairs with its rows. Once EndInit has run, the static
 * Instance gives callers the finished category. Each row getter calls Initialize, which fills No,
 * Cond, Desc and three bonus id and count pairs by column name.
 */
using System;

namespace ETHotfix
{
	/// <summary>
	///签到配置表
	/// </summary>

	[ETModel.Config(-1073741568)]
	public class HalfAnniversarySignConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// This stays null until EndInit runs. If more than one instance completes EndInit, the
		/// last one to do so is kept.
		/// </summary>
		public static HalfAnniversarySignConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(HalfAnniversarySignConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/HalfAnniversarySignConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			// Instance is assigned only after base.EndInit returns, so it never points at a
			// category whose base setup is unfinished. If the base throws, Instance keeps its
			// earlier value.
			Instance = this;
		}
	}

	/// <summary>
	///签到配置表
	/// </summary>

	public class HalfAnniversarySignConfig : ThemeConfig
	{
		protected int m_No;
		protected int m_Cond;
		protected string m_Desc;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		/// <summary>
		/// Like every getter in this row, it loads the whole row on first use, not just this one
		/// column.
		/// </summary>
		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set => m_No = value;
		}

		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set => m_Cond = value;
		}

		public override string Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set => m_Desc = value;
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set => m_BonusId1 = value;
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set => m_BonusNum1 = value;
		}

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set => m_BonusId2 = value;
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set => m_BonusNum2 = value;
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set => m_BonusId3 = value;
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set => m_BonusNum3 = value;
		}


		public HalfAnniversarySignConfig()
		{
			// Sign-in rows are flagged as carrying bonuses.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// A row that is already loaded returns false without reading its columns again.
			if (m_Initialized)
			{
				return false;
			}

			// The fields are filled first, so the base step runs with them in place.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			No = base.QueryInt("No");

			Cond = base.QueryInt("Cond");

			// Desc is the only text column here, so it is read with QueryString instead of
			// QueryInt.
			Desc = base.QueryString("Desc");

			// Bonus slots go straight into their fields, which has the same effect as going
			// through the setters.
			m_BonusId1 = base.QueryInt("BonusId1");

			m_BonusNum1 = base.QueryInt("BonusNum1");

			m_BonusId2 = base.QueryInt("BonusId2");

			m_BonusNum2 = base.QueryInt("BonusNum2");

			m_BonusId3 = base.QueryInt("BonusId3");

			m_BonusNum3 = base.QueryInt("BonusNum3");
		}
	}
}
