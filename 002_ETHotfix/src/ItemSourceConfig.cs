/*
 * Looks up where an item can be obtained, as arrays of source ids and recommended ids read from
 * the ItemSourceConfig table. GetConfig first tries the item's own row. Hero spirit items that
 * have no row of their own share the row stored under ItemConfig.HeroSpirit or HeroSpiritAdv.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 道具来源
    /// </summary>
    [ConfigAttribute(AttrEnum.LoadClient)]
    public class ItemSourceConfigCategory : ACategory<ItemSourceConfig>
    {
        public static ItemSourceConfigCategory Instance;

        public ItemSourceConfig GetConfig(int itemId)
        {
            // A row for the exact item id takes priority over the shared fallbacks below.
            var config = Get(itemId);
            if (config != null)
            {
                return config;
            }

            var itemConfig = ItemConfigCategory.Instance.Get(itemId);
            if (itemConfig != null && itemConfig.ItemType == ItemType.Extra)
            {
                // ChildType 1 maps to the HeroSpirit (9909) row and ChildType 2 to the
                // HeroSpiritAdv (9910) row, matching ItemConfig.IsHeroSpirit. Any other child type
                // falls through.
                switch (itemConfig.ChildType)
                {
                    case 1:
                        return Get(ItemConfig.HeroSpirit);
                    case 2:
                        return Get(ItemConfig.HeroSpiritAdv);
                }
            }

            // Reached only when no row applies, so this returns the failed lookup result from Get.
            return config;
        }

        public override Type ConfigType
        {
            get { return typeof(ItemSourceConfig); }
        }

        public override string ConfigFile
        {
            get { return "ItemSourceConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class ItemSourceConfig : ETModel.IConfig
    {
        public const int Unit = 100;
        public const int Artifact = 200;

        protected int[] m_Sources;
        protected int[] m_Recommend;

        /// <summary>
        /// Both arrays are read with QueryIntArrayS on first access through Initialize.
        /// </summary>
        public int[] Sources
        {
            get
            {
                Initialize();
                return m_Sources;
            }
            protected set { m_Sources = value; }
        }

        public int[] Recommend
        {
            get
            {
                Initialize();
                return m_Recommend;
            }
            protected set { m_Recommend = value; }
        }

        public ItemSourceConfig()
        {
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
                                                    System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Sources = QueryIntArrayS("Sources");
            m_Recommend = QueryIntArrayS("Recommend");
        }
    }
}
