/*
 * Maps spring outing surprise rows by their GameSys value. The row class extends ThemeConfig with
 * quality, rate, name and one bonus. OnInitialized keeps one row per GameSys after the base load.
 * GetGameConfig looks a row up by that value, and EndInit publishes the static Instance.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AppType.Client | AppType.Server | AppType.ToolsOnline)]
	public class SpringOutingSurpriseConfigCategory: ThemeConfigCategory
	{
        /// <summary>
        /// Keeps only the first row seen for each GameSys, in the base dict's order. Later rows
        /// with the same value are skipped.
        /// </summary>
        private Dictionary<int, SpringOutingSurpriseConfig> m_GameCfg;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_GameCfg = new Dictionary<int, SpringOutingSurpriseConfig>();
            this.dict.Foreach((k, v) =>
             {
                 // Expects every value to be a SpringOutingSurpriseConfig. Any other value would
                 // make t null, and reading t.GameSys would then throw.
                 SpringOutingSurpriseConfig t = v as SpringOutingSurpriseConfig;
                 if (!m_GameCfg.ContainsKey(t.GameSys))
                     m_GameCfg.Add(t.GameSys, t);
             }
            );
        }

        /// <summary>
        /// The unlockKind argument is matched against GameSys, and the method returns null when no
        /// row has that value.
        /// </summary>
        public SpringOutingSurpriseConfig GetGameConfig(int unlockKind)
        {
            SpringOutingSurpriseConfig config;
            if (m_GameCfg.TryGetValue(unlockKind, out config))
                return config;
            return null;
        }

        public override Type ConfigType => typeof(SpringOutingSurpriseConfig);
		public override string ConfigFile => "Theme/SpringOutingSurpriseConfig";

        public static SpringOutingSurpriseConfigCategory Instance;

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	
	/// <summary>
	/// One surprise row: the ThemeConfig members Loops, No and Name are overridden, and Quality,
	/// GameSys, Rate and a single bonus are added.
	/// </summary>
	public class SpringOutingSurpriseConfig: ThemeConfig
	{
		protected int m_Loops;

		/// <summary>
		/// Overrides the ThemeConfig member so reads through the base type also trigger this row's
		/// Initialize.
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

		protected int m_Quality;

		public int Quality
		{
			get
			{
				Initialize();
				return m_Quality;
			}
			protected set
			{
				m_Quality = value;
			}
		}

		protected int m_GameSys;

		public int GameSys
		{
			get
			{
				Initialize();
				return m_GameSys;
			}
			protected set
			{
				m_GameSys = value;
			}
		}

		protected int m_Rate;

		public int Rate
		{
			get
			{
				Initialize();
				return m_Rate;
			}
			protected set
			{
				m_Rate = value;
			}
		}

		protected string m_Name;

        /// <summary>
        /// 游戏名称
        /// </summary>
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

		/// <summary>
		/// 奖励 - 物品ID
		/// </summary>
		protected int m_BonusId1;

		/// <summary>
		/// 奖励 - 物品ID
		/// </summary>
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

		/// <summary>
		/// 奖励 - 物品数量
		/// </summary>
		protected int m_BonusNum1;

		/// <summary>
		/// 奖励 - 物品数量
		/// </summary>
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

		/// <summary>
		/// Setting m_HasBonus to true marks these rows as carrying BonusId1 and BonusNum1.
		/// </summary>
		public SpringOutingSurpriseConfig ()
		{
			 m_HasBonus = true;
		}

		/// <summary>
		/// Returns false once m_Initialized is set, so columns are loaded only once.
		/// </summary>
		public override bool Initialize ()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields ();
			return base.Initialize ();
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields ()
		{
			// Loops, No and Name are set through their overriding setters. Those setters write the
			// field without calling Initialize, so loading does not recurse.
			Loops = QueryInt ("Loops");
			No = QueryInt ("No");
			m_Quality = QueryInt ("Quality");
			m_GameSys = QueryInt ("GameSys");
			m_Rate = QueryInt ("Rate");
			Name = QueryString ("Name");
			m_BonusId1 = QueryInt ("BonusId1");
			m_BonusNum1 = QueryInt ("BonusNum1");
		}
	}
}
