/*
 * Describes gift rows loaded from Theme/IceSnowGiftConfig by a client config category that
 * publishes itself as the static Instance after EndInit. A row holds integer columns (Loops, No,
 * Reset, Cond, Price), three string columns (Name, Product, Icon) and five bonus id and count
 * pairs. Every getter calls Initialize first. That call fills all fields from the row through
 * InitializeGeneratedFields and then runs ThemeConfig.Initialize, so callers always see queried
 * values and never the defaults.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	/// <summary>
	/// AppType.Client in the Config attribute marks this as a client config. ConfigType names the
	/// row class the base category builds for each entry.
	/// </summary>
	[Config(AppType.Client)]
	public class IceSnowGiftConfigCategory : ThemeConfigCategory
    {
		/// <summary>
		/// Stays null until EndInit has completed. After that it refers to the category instance
		/// that finished EndInit last.
		/// </summary>
		public static IceSnowGiftConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(IceSnowGiftConfig);}
		}

		public override string ConfigFile
		{
			get { return "Theme/IceSnowGiftConfig"; }
		}

		/// <summary>
		/// base.EndInit runs before Instance is assigned, so code that reads Instance sees a
		/// category whose base initialisation has returned.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}


	/// <summary>
	/// Derives from ThemeConfig, not ThemeTaskConfig. Most scalar columns override base members,
	/// while the five BonusId/BonusNum pairs are declared only here.
	/// </summary>
	public class IceSnowGiftConfig : ThemeConfig
    {
		protected int m_Loops;

		protected int m_No;

		/// <summary>
		/// Name, Product and Icon are strings, so their fields stay null until Initialize assigns
		/// them. The public getters always call Initialize first.
		/// </summary>
		protected string m_Name;

		protected int m_Reset;

		protected int m_Cond;

		protected string m_Product;

		protected int m_Price;

		protected string m_Icon;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		protected int m_BonusId2;

		protected int m_BonusNum2;

		protected int m_BonusId3;

		protected int m_BonusNum3;

		protected int m_BonusId4;

		protected int m_BonusNum4;

		protected int m_BonusId5;

		protected int m_BonusNum5;

		/// <summary>
		/// Every property here has the same shape: Initialize, then return the field. The protected
		/// setter only stores the value.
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


		public override string Name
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


		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			}
			protected set
			{
				m_Reset = value;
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


		public override string Product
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


		public override int Price
		{
			get
			{
				Initialize();
				return m_Price;
			}
			protected set
			{
				m_Price = value;
			}
		}


		public override string Icon
		{
			get
			{
				Initialize();
				return m_Icon;
			}
			protected set
			{
				m_Icon = value;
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


		public int BonusId5
		{
			get
			{
				Initialize();
				return m_BonusId5;
			}
			protected set
			{
				m_BonusId5 = value;
			}
		}


		public int BonusNum5
		{
			get
			{
				Initialize();
				return m_BonusNum5;
			}
			protected set
			{
				m_BonusNum5 = value;
			}
		}


		/// <summary>
		/// Sets the inherited m_HasBonus flag to true on every instance during construction, before
		/// any lazy load happens.
		/// </summary>
		public IceSnowGiftConfig() { m_HasBonus = true; }

		/// <summary>
		/// When m_Initialized is already set, returns false and keeps the current field values.
		/// Otherwise it loads all eighteen columns and returns the base Initialize result.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep this method separate and unoptimized. The string
		/// columns are read with QueryString and the rest with QueryInt. The first eight values go
		/// through their protected setters and the bonus values are written to the fields directly,
		/// which has the same effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Name = QueryString("Name");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			Icon = QueryString("Icon");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_BonusId5 = QueryInt("BonusId5");
			m_BonusNum5 = QueryInt("BonusNum5");
		}
	}
}
