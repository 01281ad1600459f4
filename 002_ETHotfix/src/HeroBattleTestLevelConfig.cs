/*
 * Holds one row of a hero battle test-level table: ten integer columns of levels and quality tiers
 * for the castle, troops, turret, armor, holy item and awakening. The row derives from IConfig,
 * marks itself as having no bonus, and loads all ten values with QueryInt on the first Initialize,
 * which any getter triggers. Later calls return false and leave the fields as loaded. The category
 * reads the HeroBattleTestLevelConfig file and exposes itself through the static Instance after
 * base.EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 数据
	/// </summary>
	public class HeroBattleTestLevelConfig : IConfig
	{
		protected int m_CastleLv;
		/// <summary>
		/// 城堡等级
		/// </summary>
		public int CastleLv { get { Initialize(); return m_CastleLv; } protected set { m_CastleLv = value; } }

		protected int m_GuardLv;
		/// <summary>
		/// 守护兵等级
		/// </summary>
		public int GuardLv { get { Initialize(); return m_GuardLv; } protected set { m_GuardLv = value; } }

		protected int m_GuardQuality;
		/// <summary>
		/// 守护兵品阶
		/// </summary>
		public int GuardQuality { get { Initialize(); return m_GuardQuality; } protected set { m_GuardQuality = value; } }

		protected int m_ChargerLv;
		/// <summary>
		/// 冲锋兵等级
		/// </summary>
		public int ChargerLv { get { Initialize(); return m_ChargerLv; } protected set { m_ChargerLv = value; } }

		protected int m_ChargerQuality;
		/// <summary>
		/// 冲锋兵品阶
		/// </summary>
		public int ChargerQuality { get { Initialize(); return m_ChargerQuality; } protected set { m_ChargerQuality = value; } }

		protected int m_ArmyQuality;
		/// <summary>
		/// 军队品阶
		/// </summary>
		public int ArmyQuality { get { Initialize(); return m_ArmyQuality; } protected set { m_ArmyQuality = value; } }

		protected int m_TurretQuality;
		/// <summary>
		/// 炮台品阶
		/// </summary>
		public int TurretQuality { get { Initialize(); return m_TurretQuality; } protected set { m_TurretQuality = value; } }

		protected int m_ArmorQuality;
		/// <summary>
		/// 防护品阶
		/// </summary>
		public int ArmorQuality { get { Initialize(); return m_ArmorQuality; } protected set { m_ArmorQuality = value; } }

		protected int m_HolyItemLv;
		/// <summary>
		/// 圣物等级
		/// </summary>
		public int HolyItemLv { get { Initialize(); return m_HolyItemLv; } protected set { m_HolyItemLv = value; } }

		protected int m_AwakenLv;
		/// <summary>
		/// 觉醒等级
		/// </summary>
		public int AwakenLv { get { Initialize(); return m_AwakenLv; } protected set { m_AwakenLv = value; } }

		/// <summary>
		/// This row type carries no bonus; the flag is fixed at construction.
		/// </summary>
		public HeroBattleTestLevelConfig() : base() { m_HasBonus = false; }

		public override bool Initialize()
		{
			// Short-circuits with false once m_Initialized is true, so repeated getter calls do
			// not reread the row.
			if (m_Initialized) { return false; }
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The attribute stops the JIT from inlining or optimizing this loader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each field is loaded from the column of the same name as its property, with no
			// setter involved.
			m_CastleLv = QueryInt("CastleLv");
			m_GuardLv = QueryInt("GuardLv");
			m_GuardQuality = QueryInt("GuardQuality");
			m_ChargerLv = QueryInt("ChargerLv");
			m_ChargerQuality = QueryInt("ChargerQuality");
			m_ArmyQuality = QueryInt("ArmyQuality");
			m_TurretQuality = QueryInt("TurretQuality");
			m_ArmorQuality = QueryInt("ArmorQuality");
			m_HolyItemLv = QueryInt("HolyItemLv");
			m_AwakenLv = QueryInt("AwakenLv");
		}
	}

	/// <summary>
	/// 配置表类
	/// </summary>
	[Config(ConfigGroup.Hotfix)]
	public class HeroBattleTestLevelConfigCategory : ACategory<HeroBattleTestLevelConfig>
	{
		public static HeroBattleTestLevelConfigCategory Instance;
		public override Type ConfigType => typeof(HeroBattleTestLevelConfig);
		/// <summary>
		/// Unlike the theme categories, this path has no Theme folder prefix.
		/// </summary>
		public override string ConfigFile => "HeroBattleTestLevelConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit returns, so Instance is not set if that call throws.
			Instance = this;
		}
	}
}
