/*
 * Holds one difficulty row of a boss table: a boss id, hit points as a long, a level, and reward
 * arrays for players, the kill, eight rank positions and a random extra. GetRankReward maps a rank
 * number from 1 to 8 to the matching RankReward property. Every getter calls Initialize, whose
 * first run reads all fourteen columns by name and then returns base.Initialize's result. Later
 * calls return false without reading again.
 */
using ETModel;

namespace ETHotfix
{
    public class LegionBossConfig : IConfig
    {
        /// <summary>
        ///  BOSS建筑id
        /// </summary>
        protected int m_BossId;

        /// <summary>
        ///  血量
        /// </summary>
        protected long m_Hp;

        /// <summary>
        ///  难度等级
        /// </summary>
        protected int m_Level;

        /// <summary>
        ///  紫金币个数
        /// </summary>
        protected int[] m_PlayerReward;

        /// <summary>
        ///  击杀奖励、限时（货币类型，货币数量）
        /// </summary>
        protected int[] m_KillReward;

        /// <summary>
        ///  击杀奖励
        /// </summary>
        protected int[] m_RankReward_1;

        /// <summary>
        ///  击杀奖励
        /// </summary>
        protected int[] m_RankReward_2;

        /// <summary>
        ///  击杀奖励
        /// </summary>
        protected int[] m_RankReward_3;

        /// <summary>
        ///  击杀奖励
        /// </summary>
        protected int[] m_RankReward_4;

        /// <summary>
        ///  击杀奖励
        /// </summary>
        protected int[] m_RankReward_5;

        /// <summary>
        ///  击杀奖励
        /// </summary>
        protected int[] m_RankReward_6;

        /// <summary>
        ///  击杀奖励
        /// </summary>
        protected int[] m_RankReward_7;

        /// <summary>
        ///  击杀奖励
        /// </summary>
        protected int[] m_RankReward_8;

        /// <summary>
        ///  随机：货币类型，货币数量，概率
        /// </summary>
        protected int[] m_RandomDiamond;

        /// <summary>
        /// Reads through the RankReward properties rather than the fields, so calling it also
        /// starts loading. Rank 3 returns RankReward_3, and any id outside 1 to 8, such as 0 or 9,
        /// returns null.
        /// </summary>
        public int[] GetRankReward(int id)
        {
            switch (id)
            {
                case 1:
                    return RankReward_1;
                case 2:
                    return RankReward_2;
                case 3:
                    return RankReward_3;
                case 4:
                    return RankReward_4;
                case 5:
                    return RankReward_5;
                case 6:
                    return RankReward_6;
                case 7:
                    return RankReward_7;
                case 8:
                    return RankReward_8;
            }
            return null;
        }


		public int BossId {
			get {
				Initialize();
				return m_BossId;
			}
			protected set {
				m_BossId = value;
			}
		}

		/// <summary>
		/// Hp is a long, so it can hold values beyond the int range.
		/// </summary>
		public long Hp {
			get {
				Initialize();
				return m_Hp;
			}
			protected set {
				m_Hp = value;
			}
		}

		public int Level {
			get {
				Initialize();
				return m_Level;
			}
			protected set {
				m_Level = value;
			}
		}

		/// <summary>
		/// The array getters return the stored array itself, so a caller that writes into it
		/// changes what every later read returns.
		/// </summary>
		public int[] PlayerReward {
			get {
				Initialize();
				return m_PlayerReward;
			}
			protected set {
				m_PlayerReward = value;
			}
		}

		public int[] KillReward {
			get {
				Initialize();
				return m_KillReward;
			}
			protected set {
				m_KillReward = value;
			}
		}

		public int[] RankReward_1 {
			get {
				Initialize();
				return m_RankReward_1;
			}
			protected set {
				m_RankReward_1 = value;
			}
		}

		public int[] RankReward_2 {
			get {
				Initialize();
				return m_RankReward_2;
			}
			protected set {
				m_RankReward_2 = value;
			}
		}

		public int[] RankReward_3 {
			get {
				Initialize();
				return m_RankReward_3;
			}
			protected set {
				m_RankReward_3 = value;
			}
		}

		public int[] RankReward_4 {
			get {
				Initialize();
				return m_RankReward_4;
			}
			protected set {
				m_RankReward_4 = value;
			}
		}

		public int[] RankReward_5 {
			get {
				Initialize();
				return m_RankReward_5;
			}
			protected set {
				m_RankReward_5 = value;
			}
		}

		public int[] RankReward_6 {
			get {
				Initialize();
				return m_RankReward_6;
			}
			protected set {
				m_RankReward_6 = value;
			}
		}

		public int[] RankReward_7 {
			get {
				Initialize();
				return m_RankReward_7;
			}
			protected set {
				m_RankReward_7 = value;
			}
		}

		public int[] RankReward_8 {
			get {
				Initialize();
				return m_RankReward_8;
			}
			protected set {
				m_RankReward_8 = value;
			}
		}

		public int[] RandomDiamond {
			get {
				Initialize();
				return m_RandomDiamond;
			}
			protected set {
				m_RandomDiamond = value;
			}
		}

	    public LegionBossConfig()
	    {
			// m_HasBonus is set to false for this record type.
			this.m_HasBonus = false;
	    }
		public override bool Initialize()
		{
			// Returns false once m_Initialized is set. Otherwise the columns are loaded before
			// base.Initialize runs.
			if (m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_BossId = QueryInt("BossId");
			// Hp is read with QueryLong to match its long field.
			this.m_Hp = QueryLong("Hp");
			this.m_Level = QueryInt("Level");
			// Each reward array comes from QueryIntArrayS on its own column.
			this.m_PlayerReward = QueryIntArrayS("PlayerReward");
			this.m_KillReward = QueryIntArrayS("KillReward");
			this.m_RankReward_1 = QueryIntArrayS("RankReward_1");
			this.m_RankReward_2 = QueryIntArrayS("RankReward_2");
			this.m_RankReward_3 = QueryIntArrayS("RankReward_3");
			this.m_RankReward_4 = QueryIntArrayS("RankReward_4");
			this.m_RankReward_5 = QueryIntArrayS("RankReward_5");
			this.m_RankReward_6 = QueryIntArrayS("RankReward_6");
			this.m_RankReward_7 = QueryIntArrayS("RankReward_7");
			this.m_RankReward_8 = QueryIntArrayS("RankReward_8");
			this.m_RandomDiamond = QueryIntArrayS("RandomDiamond");
        }
	}
}
