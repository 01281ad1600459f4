/*
 * Loads the rows of "Abyss/AbyssStarBoxConfig", each holding a Star value and three bonus triples
 * made of an ItemType, a count and an id. The category reports its row type and file to ACategory
 * and becomes Instance after EndInit. Each getter calls Initialize, so touching any property of a
 * fresh row reads all ten columns. Later reads return the stored fields.
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ÉîÔÏ¹¦ÄÜ³É¾Í¼û85  ÐÇÐÇ±¦Ïä½±Àø
	/// </summary>
	[Config(-1073741568)]
	public class AbyssStarBoxConfigCategory : ACategory<AbyssStarBoxConfig>
	{
		public static AbyssStarBoxConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(AbyssStarBoxConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Abyss/AbyssStarBoxConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// This is stored only after base.EndInit returns, so Instance is null during loading
			// and replaced on reload.
			AbyssStarBoxConfigCategory.Instance = this;
		}
	}

	public class AbyssStarBoxConfig : IConfig
	{
		#region FieldProtoBuf
		protected Int32 m_Star;
		/// <summary>
		/// The three bonus slots follow one pattern: BonusTypeN is an ItemType, and BonusNumN and
		/// BonusIdN are Int32. Each set is read together in InitializeGeneratedFields.
		/// </summary>
		protected ItemType m_BonusType1; /// ½±Àø
		protected Int32 m_BonusNum1;
		protected Int32 m_BonusId1;
		protected ItemType m_BonusType2;
		protected Int32 m_BonusNum2;
		protected Int32 m_BonusId2;
		protected ItemType m_BonusType3;
		protected Int32 m_BonusNum3;
		protected Int32 m_BonusId3;
		#endregion

		#region PropertyProtoBuf
		public Int32 Star
		{
			get
			{
				Initialize();
				return m_Star;
			}
			protected set
			{
				m_Star = value;
			}
		}

		public ItemType BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}
			protected set
			{
				m_BonusType1 = value;
			}
		}

		public Int32 BonusNum1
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

		public Int32 BonusId1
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

		public ItemType BonusType2
		{
			get
			{
				Initialize();
				return m_BonusType2;
			}
			protected set
			{
				m_BonusType2 = value;
			}
		}

		public Int32 BonusNum2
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

		public Int32 BonusId2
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

		public ItemType BonusType3
		{
			get
			{
				Initialize();
				return m_BonusType3;
			}
			protected set
			{
				m_BonusType3 = value;
			}
		}

		public Int32 BonusNum3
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

		public Int32 BonusId3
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

		#endregion

		public AbyssStarBoxConfig()
		{
			// Sets the inherited m_HasBonus flag to true for this row type, which carries three
			// bonus slots.
			m_HasBonus = true;
		}

		/// <summary>
		/// After the first load, m_Initialized makes this return false without querying again.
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
			// Star goes through the protected setter, which writes m_Star without calling
			// Initialize. A getter used here would re-enter Initialize before it returned.
			this.Star = this.QueryInt("Star");
			this.m_BonusType1 = this.QueryEnum<ItemType>("BonusType1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusType2 = this.QueryEnum<ItemType>("BonusType2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusType3 = this.QueryEnum<ItemType>("BonusType3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId3 = this.QueryInt("BonusId3");
		}

		#endregion
	}
}
