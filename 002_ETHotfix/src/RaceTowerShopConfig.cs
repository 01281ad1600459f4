/*
 * Defines the shop category that loads RaceTowerShopConfig records from Shop/RaceTowerShopConfig,
 * and the record type built on PlayShopConfig. A record reads ten columns on its first property
 * access: the limit, sale count, quality and cost values that override PlayShopConfig members,
 * plus MLockType, one bonus slot and an IsRandom flag that exist only on this type. After its own
 * fields are filled, Initialize returns whatever the PlayShopConfig base Initialize returns.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.ExcelExporter | AppType.Server |AppType.Client| AppType.GM)]
    public class RaceTowerShopConfigCategory : PlayShopConfigCategory
    {
        /// <summary>
        /// Assigned in EndInit after base.EndInit returns; null until then.
        /// </summary>
        public static RaceTowerShopConfigCategory Instance;
        public override Type ConfigType { get { return typeof(RaceTowerShopConfig); } }
        public override string ConfigFile { get { return "Shop/RaceTowerShopConfig"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    public class RaceTowerShopConfig : PlayShopConfig
    {
        protected int m_Limit;
        protected int m_SaleCount;
        protected int m_MLockType;
        protected int m_Quality;
        protected int m_CostItem;
        protected int m_CostCount;
        protected ItemType m_BonusType1;
        protected int m_BonusNum1;
        protected int m_BonusId1;
        protected bool m_IsRandom;

        #region Base Fields
        public override int Limit { get { Initialize(); return m_Limit; } protected set => m_Limit = value; }
        public override int SaleCount { get { Initialize(); return m_SaleCount; } protected set => m_SaleCount = value; }
        /// <summary>
        /// MLockType is not an override, so calls made through a PlayShopConfig reference do not
        /// reach this getter.
        /// </summary>
        public int MLockType { get { Initialize(); return m_MLockType; } protected set => m_MLockType = value; }
        public override int Quality { get { Initialize(); return m_Quality; } protected set => m_Quality = value; }
        public override int CostItem { get { Initialize(); return m_CostItem; } protected set => m_CostItem = value; }
        public override int CostCount { get { Initialize(); return m_CostCount; } protected set => m_CostCount = value; }
        public ItemType BonusType1 { get { Initialize(); return m_BonusType1; } protected set => m_BonusType1 = value; }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set => m_BonusNum1 = value; }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set => m_BonusId1 = value; }
        public bool IsRandom { get { Initialize(); return m_IsRandom; } protected set => m_IsRandom = value; }
        #endregion
        #region Constructors
        // NOTE: Constructors
        public RaceTowerShopConfig()
        {
            // True here, as for the other shop records that read a BonusType1 column.
            m_HasBonus = true;
        }
        public override bool Initialize()
        {
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();

            return base.Initialize();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Overrides go through their setters and the new members straight to their fields;
            // since none of the setters call Initialize, filling them here cannot recurse.
            Limit = QueryInt("Limit");
            SaleCount = QueryInt("SaleCount");
            m_MLockType = QueryInt("MLockType");
            Quality = QueryInt("Quality");
            CostItem = QueryInt("CostItem");
            CostCount = QueryInt("CostCount");
            m_BonusType1 = QueryEnum<ItemType>("BonusType1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId1 = QueryInt("BonusId1");
            m_IsRandom = QueryBoolean("IsRandom");
        }
    }
}
