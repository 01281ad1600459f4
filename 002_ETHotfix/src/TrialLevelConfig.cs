/*
 * Holds one row of the trial level table: a power band given as two long values, levels, counts
 * and qualities for castle, guards, chargers, army, turrets, armor and holy item, and five percent
 * values for hp, atn, int, def and res. Every getter calls Initialize before returning its field,
 * so the first read of any property loads all eighteen columns through the base Query helpers;
 * once m_Initialized is true the stored values are returned as they are.
 */
namespace ETHotfix
{
	using ETModel;

	public class TrialLevelConfig: IConfig
	{
		/// <summary>
		/// Read with QueryLong, unlike the other columns, so power values beyond the int range fit.
		/// </summary>
		protected long m_MinPower;

		/// <summary>
		/// TrialLevelConfigCategory.GetConfig picks the first row whose MaxPower is greater than
		/// the given power; MinPower takes no part in that lookup.
		/// </summary>
		protected long m_MaxPower;

		protected int m_CastleLv;

		protected int m_GuardLv;

		protected int m_GuardNum;

		protected int m_GuardQuality;

		protected int m_ChargerLv;

		protected int m_ChargerNum;

		protected int m_ChargerQuality;

		protected int m_ArmyQuality;

		protected int m_TurretQuality;

		protected int m_ArmorQuality;

		protected int m_HolyItemLv;

		/// <summary>
		/// The five percent columns are kept as the plain ints read; nothing here scales or bounds
		/// them.
		/// </summary>
		protected int m_HpPercent;

		protected int m_AtnPercent;

		protected int m_IntPercent;

		protected int m_DefPercent;

		protected int m_ResPercent;

		public long MinPower
		{
			get
			{
				this.Initialize();
				return this.m_MinPower;
			}

			// Like every setter here it writes the field only; a value set before the first getter
			// call is replaced when Initialize loads the columns.
			protected set
			{
				this.m_MinPower = value;
			}
		}

		public long MaxPower
		{
			get
			{
				this.Initialize();
				return this.m_MaxPower;
			}

			protected set
			{
				this.m_MaxPower = value;
			}
		}

		public int CastleLv
		{
			get
			{
				this.Initialize();
				return this.m_CastleLv;
			}

			protected set
			{
				this.m_CastleLv = value;
			}
		}

		public int GuardLv
		{
			get
			{
				this.Initialize();
				return this.m_GuardLv;
			}

			protected set
			{
				this.m_GuardLv = value;
			}
		}

		public int GuardNum
		{
			get
			{
				this.Initialize();
				return this.m_GuardNum;
			}

			protected set
			{
				this.m_GuardNum = value;
			}
		}

		public int GuardQuality
		{
			get
			{
				this.Initialize();
				return this.m_GuardQuality;
			}

			protected set
			{
				this.m_GuardQuality = value;
			}
		}

		public int ChargerLv
		{
			get
			{
				this.Initialize();
				return this.m_ChargerLv;
			}

			protected set
			{
				this.m_ChargerLv = value;
			}
		}

		public int ChargerNum
		{
			get
			{
				this.Initialize();
				return this.m_ChargerNum;
			}

			protected set
			{
				this.m_ChargerNum = value;
			}
		}

		public int ChargerQuality
		{
			get
			{
				this.Initialize();
				return this.m_ChargerQuality;
			}

			protected set
			{
				this.m_ChargerQuality = value;
			}
		}

		public int ArmyQuality
		{
			get
			{
				this.Initialize();
				return this.m_ArmyQuality;
			}

			protected set
			{
				this.m_ArmyQuality = value;
			}
		}

		public int TurretQuality
		{
			get
			{
				this.Initialize();
				return this.m_TurretQuality;
			}

			protected set
			{
				this.m_TurretQuality = value;
			}
		}

		public int ArmorQuality
		{
			get
			{
				this.Initialize();
				return this.m_ArmorQuality;
			}

			protected set
			{
				this.m_ArmorQuality = value;
			}
		}

		public int HolyItemLv
		{
			get
			{
				this.Initialize();
				return this.m_HolyItemLv;
			}

			protected set
			{
				this.m_HolyItemLv = value;
			}
		}

		public int HpPercent
		{
			get
			{
				this.Initialize();
				return this.m_HpPercent;
			}

			protected set
			{
				this.m_HpPercent = value;
			}
		}

		public int AtnPercent
		{
			get
			{
				this.Initialize();
				return this.m_AtnPercent;
			}

			protected set
			{
				this.m_AtnPercent = value;
			}
		}

		public int IntPercent
		{
			get
			{
				this.Initialize();
				return this.m_IntPercent;
			}

			protected set
			{
				this.m_IntPercent = value;
			}
		}

		public int DefPercent
		{
			get
			{
				this.Initialize();
				return this.m_DefPercent;
			}

			protected set
			{
				this.m_DefPercent = value;
			}
		}

		public int ResPercent
		{
			get
			{
				this.Initialize();
				return this.m_ResPercent;
			}

			protected set
			{
				this.m_ResPercent = value;
			}
		}

		public TrialLevelConfig()
		{
			// These rows set the base m_HasBonus flag to false, unlike the Tohno and tower reward
			// rows.
			this.m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Returns false and leaves the fields alone once m_Initialized is true.
			if (this.m_Initialized)
			{
				return false;
			}

			// Columns are loaded before base.Initialize runs, and its result is passed back to the
			// caller.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this loader,
		/// which assigns each field from the column of the same name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_MinPower = this.QueryLong("MinPower");

			this.m_MaxPower = this.QueryLong("MaxPower");

			this.m_CastleLv = this.QueryInt("CastleLv");

			this.m_GuardLv = this.QueryInt("GuardLv");

			this.m_GuardNum = this.QueryInt("GuardNum");

			this.m_GuardQuality = this.QueryInt("GuardQuality");

			this.m_ChargerLv = this.QueryInt("ChargerLv");

			this.m_ChargerNum = this.QueryInt("ChargerNum");

			this.m_ChargerQuality = this.QueryInt("ChargerQuality");

			this.m_ArmyQuality = this.QueryInt("ArmyQuality");

			this.m_TurretQuality = this.QueryInt("TurretQuality");

			this.m_ArmorQuality = this.QueryInt("ArmorQuality");

			this.m_HolyItemLv = this.QueryInt("HolyItemLv");

			this.m_HpPercent = this.QueryInt("HpPercent");

			this.m_AtnPercent = this.QueryInt("AtnPercent");

			this.m_IntPercent = this.QueryInt("IntPercent");

			this.m_DefPercent = this.QueryInt("DefPercent");

			this.m_ResPercent = this.QueryInt("ResPercent");
		}
	}
}
