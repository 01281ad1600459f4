/*
 * Holds per-hero addition values, one float for each hero quality from Blue to Myth5, and looks
 * them up by hero id with a fallback row. GetAdditionByHero asks GetConfig for the hero's row,
 * which falls back to the row with id 1 when the hero has none. It then picks the float for the
 * given Quality through a switch. Rows read their sixteen values from their data the first time
 * any getter runs Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class LodeHeroAdditionConfigCategory : ACategory<LodeHeroAdditionConfig>
    {
        /// <summary>
        /// Set in OnInitialized to the row whose Id equals BaseConfig; it stays null if no such row
        /// exists.
        /// </summary>
        private LodeHeroAdditionConfig m_BaseConfig;
        public static LodeHeroAdditionConfigCategory Instance;

        protected override void OnInitialized()
        {
            // Every row is visited, and when more than one has an Id equal to BaseConfig, the last
            // one visited wins.
            dict.Foreach((key, value) =>
            {
                if (value.Id == LodeHeroAdditionConfig.BaseConfig)
                {
                    m_BaseConfig = value;
                }
            });
        }

        /// <summary>
        /// Falls back to the row with id 1, the same value as BaseConfig, so heroes without their
        /// own row share the default values. The result is null only when both Get calls return
        /// null.
        /// </summary>
        public LodeHeroAdditionConfig GetConfig(int id)
        {
            LodeHeroAdditionConfig config = Get(id);
            if (config != null)
            {
                return config;
            }
            return Get(1);
        }

        /// <summary>
        /// Example: for heroId 2005 with no row of its own and Quality.Purple, GetConfig returns
        /// row 1 and the result is that row's Purple value. A null config, or a Quality not among
        /// the sixteen cases, gives 0.
        /// </summary>
        public float GetAdditionByHero(int heroId, Quality quality)
        {
            LodeHeroAdditionConfig config = GetConfig(heroId);
            if (config != null)
            {
                // Each Quality value maps to the property of the same name. A quality without a
                // case here falls through to the final return 0.
                switch (quality)
                {
                    case Quality.Blue:
                        return config.Blue;
                    case Quality.BluePlus:
                        return config.BluePlus;
                    case Quality.Purple:
                        return config.Purple;
                    case Quality.PurplePlus:
                        return config.PurplePlus;
                    case Quality.Orange:
                        return config.Orange;
                    case Quality.OrangePlus:
                        return config.OrangePlus;
                    case Quality.Red:
                        return config.Red;
                    case Quality.RedPlus:
                        return config.RedPlus;
                    case Quality.Gold:
                        return config.Gold;
                    case Quality.GoldPlus:
                        return config.GoldPlus;
                    case Quality.Myth:
                        return config.Myth;
                    case Quality.Myth1:
                        return config.Myth1;
                    case Quality.Myth2:
                        return config.Myth2;
                    case Quality.Myth3:
                        return config.Myth3;
                    case Quality.Myth4:
                        return config.Myth4;
                    case Quality.Myth5:
                        return config.Myth5;
                }
            }

            return 0;
        }

        public override Type ConfigType
        {
            get
            {
                return typeof(LodeHeroAdditionConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "LodeHeroAdditionConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class LodeHeroAdditionConfig : IConfig
    {
        /// <summary>
        /// Equals the literal id 1 that GetConfig falls back to; the category's OnInitialized
        /// compares row Ids with it.
        /// </summary>
        public const int BaseConfig = 1;
        /// <summary>
        /// Sixteen float columns follow, one per Quality case handled in GetAdditionByHero, in the
        /// same order as that switch.
        /// </summary>
        protected float m_Blue;
        protected float m_BluePlus;
        protected float m_Purple;
        protected float m_PurplePlus;
        protected float m_Orange;
        protected float m_OrangePlus;
        protected float m_Red;
        protected float m_RedPlus;

        protected float m_Gold;
        protected float m_GoldPlus;

        protected float m_Myth;
        protected float m_Myth1;
        protected float m_Myth2;
        protected float m_Myth3;
        protected float m_Myth4;
        protected float m_Myth5;

        /// <summary>
        /// Like every property below, this getter calls Initialize first, so reading any one of
        /// them loads all sixteen values.
        /// </summary>
        public float Blue
        {
            get
            {
                this.Initialize();
                return this.m_Blue;
            }
            protected set
            {
                this.m_Blue = value;
            }
        }
        public float BluePlus
        {
            get
            {
                this.Initialize();
                return this.m_BluePlus;
            }
            protected set
            {
                this.m_BluePlus = value;
            }
        }
        public float Purple
        {
            get
            {
                this.Initialize();
                return this.m_Purple;
            }
            protected set
            {
                this.m_Purple = value;
            }
        }
        public float PurplePlus
        {
            get
            {
                this.Initialize();
                return this.m_PurplePlus;
            }
            protected set
            {
                this.m_PurplePlus = value;
            }
        }
        public float Orange
        {
            get
            {
                this.Initialize();
                return this.m_Orange;
            }
            protected set
            {
                this.m_Orange = value;
            }
        }
        public float OrangePlus
        {
            get
            {
                this.Initialize();
                return this.m_OrangePlus;
            }
            protected set
            {
                this.m_OrangePlus = value;
            }
        }
        public float Red
        {
            get
            {
                this.Initialize();
                return this.m_Red;
            }
            protected set
            {
                this.m_Red = value;
            }
        }
        public float RedPlus
        {
            get
            {
                this.Initialize();
                return this.m_RedPlus;
            }
            protected set
            {
                this.m_RedPlus = value;
            }
        }

        public float Gold
        {
            get
            {
                this.Initialize();
                return this.m_Gold;
            }
            protected set
            {
                this.m_Gold = value;
            }
        }
        public float GoldPlus
        {
            get
            {
                this.Initialize();
                return this.m_GoldPlus;
            }
            protected set
            {
                this.m_GoldPlus = value;
            }
        }

        public float Myth
        {
            get
            {
                this.Initialize();
                return this.m_Myth;
            }
            protected set
            {
                this.m_Myth = value;
            }
        }
        public float Myth1
        {
            get
            {
                this.Initialize();
                return this.m_Myth1;
            }
            protected set
            {
                this.m_Myth1 = value;
            }
        }
        public float Myth2
        {
            get
            {
                this.Initialize();
                return this.m_Myth2;
            }
            protected set
            {
                this.m_Myth2 = value;
            }
        }
        public float Myth3
        {
            get
            {
                this.Initialize();
                return this.m_Myth3;
            }
            protected set
            {
                this.m_Myth3 = value;
            }
        }
        public float Myth4
        {
            get
            {
                this.Initialize();
                return this.m_Myth4;
            }
            protected set
            {
                this.m_Myth4 = value;
            }
        }
        public float Myth5
        {
            get
            {
                this.Initialize();
                return this.m_Myth5;
            }
            protected set
            {
                this.m_Myth5 = value;
            }
        }
    
        public LodeHeroAdditionConfig()
        {
            this.m_HasBonus = false;
        }

        /// <summary>
        /// When m_Initialized is already true, it returns false and leaves the stored floats
        /// unchanged. Otherwise it queries all sixteen columns and returns base.Initialize's
        /// result.
        /// </summary>
        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            this.m_Blue = this.QueryFloat("Blue");
            this.m_BluePlus = this.QueryFloat("BluePlus");
            this.m_Purple = this.QueryFloat("Purple");
            this.m_PurplePlus = this.QueryFloat("PurplePlus");
            this.m_Orange = this.QueryFloat("Orange");
            this.m_OrangePlus = this.QueryFloat("OrangePlus");
            this.m_Red = this.QueryFloat("Red");
            this.m_RedPlus = this.QueryFloat("RedPlus");

            this.m_Gold = this.QueryFloat("Gold");
            this.m_GoldPlus = this.QueryFloat("GoldPlus");

            this.m_Myth = this.QueryFloat("Myth");
            this.m_Myth1 = this.QueryFloat("Myth1");
            this.m_Myth2 = this.QueryFloat("Myth2");
            this.m_Myth3 = this.QueryFloat("Myth3");
            this.m_Myth4 = this.QueryFloat("Myth4");
            this.m_Myth5 = this.QueryFloat("Myth5");
        }
    }
}
