/*
 * Defines pass rows loaded from Theme/IceSnowPassConfig by a client config category that exposes
 * itself through the static Instance after EndInit. A row carries Loops, No, Cond and four bonus
 * id and count pairs, all integers. The getters read lazily: each one calls Initialize, which
 * fills the fields from the row and then runs ThemeConfig.Initialize, returning its result.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(AppType.Client)]
	public class IceSnowPassConfigCategory : ThemeConfigCategory
    {
		/// <summary>
		/// Null before EndInit has run. After that it holds the category that completed EndInit
		/// last.
		/// </summary>
		public static IceSnowPassConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(IceSnowPassConfig);}
		}

		public override string ConfigFile
		{
			get { return "Theme/IceSnowPassConfig"; }
		}

		/// <summary>
		/// Instance is assigned after base.EndInit, so it is never set if the base call throws.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}


	/// <summary>
	/// Overrides Loops, No and Cond from ThemeConfig. The four bonus pairs are declared only in
	/// this class.
	/// </summary>
	public class IceSnowPassConfig : ThemeConfig
    {
		protected int m_Loops;

		protected int m_No;

		protected int m_Cond;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		protected int m_BonusId2;

		protected int m_BonusNum2;

		protected int m_BonusId3;

		protected int m_BonusNum3;

		protected int m_BonusId4;

		protected int m_BonusNum4;

		/// <summary>
		/// Every getter in this class runs Initialize before it reads its backing field, and every
		/// setter is protected and only stores the value.
		/// </summary>
		public override int Loops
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


		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}


		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}


		/// <summary>
		/// Sets the inherited m_HasBonus flag to true on each new instance, before the first lazy
		/// load.
		/// </summary>
		public IceSnowPassConfig() { m_HasBonus = true; }

		/// <summary>
		/// Returns false without querying once m_Initialized is set. Otherwise it reads the eleven
		/// columns and returns the base Initialize result.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep this method separate and unoptimized. Loops, No and
		/// Cond go through their setters and the bonus values are stored in the fields directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
		}
	}
}
