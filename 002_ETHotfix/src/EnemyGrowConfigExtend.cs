/*
 * Enemy growth rows are looked up here by battle type and level, and a row's multipliers can be
 * read by attribute name. GetConfig first maps some battle types onto the Copy type. It then loads
 * a separate part table for each battle type on first request and caches it in a dictionary shared
 * behind a lock, so concurrent callers neither race on creation nor load a part twice. The
 * category only sets up that cache and publishes itself as Instance. EnemyGrowConfig exposes the
 * columns through lazily initialized properties, and GetValue switches on attribute name strings.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class EnemyGrowConfigCategory : ACategory<EnemyGrowConfig>
	{
		/// <summary>
		/// Maps a battle type to its lazily loaded part table; it is locked because GetConfig both
		/// reads and inserts entries.
		/// </summary>
		private Dictionary<int, PartsConfig> m_PartConfigs;

		public static EnemyGrowConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(EnemyGrowConfig); }
		}
		public override string ConfigFile
		{
			get { return "EnemyGrowConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}

		protected override void OnInitialized()
		{
			// The cache starts empty on every initialization, so part tables loaded earlier are
			// dropped and reloaded when next requested.
			m_PartConfigs = new Dictionary<int, PartsConfig>();
			base.OnInitialized();
		}

		public EnemyGrowConfig GetConfig(int battleType, int level)
		{
			// The lock is held for the whole lookup, including the first load of a part table, so
			// a second caller asking for the same type waits instead of loading it again.
			lock (m_PartConfigs)
			{
				// Snatch and TowerDefense battles share the Copy growth table, so a TowerDefense
				// request reads the same part and row as a Copy request.
				if (battleType == (int)(BattleType.Snatch) || battleType == (int)(BattleType.TowerDefense))
				{
					battleType = (int)(BattleType.Copy);
				}
				if (!m_PartConfigs.ContainsKey(battleType))
				{
					m_PartConfigs[battleType] = new PartsConfig();

					// The part name is the table name plus the battle type's enum name, so Copy
					// gives "EnemyGrowConfig_Copy"; that PartsConfig then serves every later level
					// for the type.
					m_PartConfigs[battleType].Init("EnemyGrowConfig_" + (BattleType)battleType, "EnemyGrowConfig", 200);
				}

				// Level is used as the row key inside the part table chosen for the battle type.
				var config = m_PartConfigs[battleType].Get<EnemyGrowConfig>(level);
				return config;
			}
		}
	}

	public class EnemyGrowConfig : IConfig
	{
		/// <summary>
		/// These backing fields are filled by InitializeGeneratedFields; read them through the
		/// properties so the row is initialized first.
		/// </summary>
		protected int m_BattleType;
		protected Fix64 m_HpGrow;
		protected Fix64 m_AtnGrow;
		protected Fix64 m_IntGrow;
		protected Fix64 m_DefGrow;
		protected Fix64 m_ResGrow;
		protected Fix64 m_HitValueGrow;
		protected Fix64 m_DodgeValueGrow;
		protected Fix64 m_Damage;
		protected Fix64 m_DamageReduce;
		protected Fix64 m_SummonerFromReduce;
		protected Fix64 m_SummonerToDamage;
		protected Fix64 m_MageFromReduce;
		protected Fix64 m_MageToDamage;
		protected Fix64 m_ArcherFromReduce;
		protected Fix64 m_ArcherToDamage;
		protected Fix64 m_SupplyFromReduce;
		protected Fix64 m_SupplyToDamage;

		/// <summary>
		/// 通过类型获取属性加成
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public Fix64 GetValue(string type)
		{
            // An attribute name that matches no case falls through the switch and returns
            // Fix64.one rather than zero.
            Fix64 value = Fix64.one;
            switch (type)
            {
                // Keys are exact, case-sensitive strings: the stat keys drop the Grow suffix, so
                // "Hp" reads HpGrow, while the damage and per-class keys match the property names.
                case "Hp":
                    value = HpGrow;
                    break;
                case "Atn":
                    value = AtnGrow;
                    break;
                case "Int":
                    value = IntGrow;
                    break;
                case "Def":
                    value = DefGrow;
                    break;
                case "Res":
                    value = ResGrow;
                    break;
                case "HitValue":
                    value = HitValueGrow;
                    break;
                case "DodgeValue":
                    value = DodgeValueGrow;
                    break;
                case "Damage":
                    value = Damage;
                    break;
                case "DamageReduce":
                    value = DamageReduce;
                    break;
                case "SummonerFromReduce":
                    value = SummonerFromReduce;
                    break;
                case "SummonerToDamage":
					value = SummonerToDamage;
					break;
				case "MageFromReduce":
					value = MageFromReduce;
					break;
				case "MageToDamage":
					value = MageToDamage;
					break;
				case "ArcherFromReduce":
					value = ArcherFromReduce;
					break;
				case "ArcherToDamage":
					value = ArcherToDamage;
					break;
				case "SupplyFromReduce":
					value = SupplyFromReduce;
					break;
				case "SupplyToDamage":
					value = SupplyToDamage;
					break;
			}
			return value;
		}

		public int BattleType
		{
			get
			{
				// Like every getter here, this runs Initialize first, so the first read of any
				// property loads all columns of the row.
				Initialize();
				return m_BattleType;
			}
			protected set
			{
				m_BattleType = value;
			}
		}
		public Fix64 HpGrow
		{
			get
			{
				Initialize();
				return m_HpGrow;
			}
			protected set
			{
				m_HpGrow = value;
			}
		}
		public Fix64 AtnGrow
		{
			get
			{
				Initialize();
				return m_AtnGrow;
			}
			protected set
			{
				m_AtnGrow = value;
			}
		}
		public Fix64 IntGrow
		{
			get
			{
				Initialize();
				return m_IntGrow;
			}
			protected set
			{
				m_IntGrow = value;
			}
		}
		public Fix64 DefGrow
		{
			get
			{
				Initialize();
				return m_DefGrow;
			}
			protected set
			{
				m_DefGrow = value;
			}
		}
		public Fix64 ResGrow
		{
			get
			{
				Initialize();
				return m_ResGrow;
			}
			protected set
			{
				m_ResGrow = value;
			}
		}
		public Fix64 HitValueGrow
		{
			get
			{
				Initialize();
				return m_HitValueGrow;
			}
			protected set
			{
				m_HitValueGrow = value;
			}
		}
		public Fix64 DodgeValueGrow
		{
			get
			{
				Initialize();
				return m_DodgeValueGrow;
			}
			protected set
			{
				m_DodgeValueGrow = value;
			}
		}
		public Fix64 Damage
		{
			get
			{
				Initialize();
				return m_Damage;
			}
			protected set
			{
				m_Damage = value;
			}
		}
		public Fix64 DamageReduce
		{
			get
			{
				Initialize();
				return m_DamageReduce;
			}
			protected set
			{
				m_DamageReduce = value;
			}
		}
		public Fix64 SummonerFromReduce
		{
			get
			{
				Initialize();
				return m_SummonerFromReduce;
			}
			protected set
			{
				m_SummonerFromReduce = value;
			}
		}
		public Fix64 SummonerToDamage
		{
			get
			{
				Initialize();
				return m_SummonerToDamage;
			}
			protected set
			{
				m_SummonerToDamage = value;
			}
		}
		public Fix64 MageFromReduce
		{
			get
			{
				Initialize();
				return m_MageFromReduce;
			}
			protected set
			{
				m_MageFromReduce = value;
			}
		}
		public Fix64 MageToDamage
		{
			get
			{
				Initialize();
				return m_MageToDamage;
			}
			protected set
			{
				m_MageToDamage = value;
			}
		}
		public Fix64 ArcherFromReduce
		{
			get
			{
				Initialize();
				return m_ArcherFromReduce;
			}
			protected set
			{
				m_ArcherFromReduce = value;
			}
		}
		public Fix64 ArcherToDamage
		{
			get
			{
				Initialize();
				return m_ArcherToDamage;
			}
			protected set
			{
				m_ArcherToDamage = value;
			}
		}
		public Fix64 SupplyFromReduce
		{
			get
			{
				Initialize();
				return m_SupplyFromReduce;
			}
			protected set
			{
				m_SupplyFromReduce = value;
			}
		}
		public Fix64 SupplyToDamage
		{
			get
			{
				Initialize();
				return m_SupplyToDamage;
			}
			protected set
			{
				m_SupplyToDamage = value;
			}
		}

		public EnemyGrowConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Once initialized, this returns false without rereading; otherwise it fills every field
		/// before the base marks the row initialized.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
				return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each field is read from the table column of the same name; the growth columns are
			// read as fixed-point Fix64 values.
			m_BattleType = QueryInt("BattleType");
			m_HpGrow = QueryFix64("HpGrow");
			m_AtnGrow = QueryFix64("AtnGrow");
			m_IntGrow = QueryFix64("IntGrow");
			m_DefGrow = QueryFix64("DefGrow");
			m_ResGrow = QueryFix64("ResGrow");
			m_HitValueGrow = QueryFix64("HitValueGrow");
			m_DodgeValueGrow = QueryFix64("DodgeValueGrow");
			m_Damage = QueryFix64("Damage");
			m_DamageReduce = QueryFix64("DamageReduce");
			m_SummonerFromReduce = QueryFix64("SummonerFromReduce");
			m_SummonerToDamage = QueryFix64("SummonerToDamage");
			m_MageFromReduce = QueryFix64("MageFromReduce");
			m_MageToDamage = QueryFix64("MageToDamage");
			m_ArcherFromReduce = QueryFix64("ArcherFromReduce");
			m_ArcherToDamage = QueryFix64("ArcherToDamage");
			m_SupplyFromReduce = QueryFix64("SupplyFromReduce");
			m_SupplyToDamage = QueryFix64("SupplyToDamage");
		}
	}
}
