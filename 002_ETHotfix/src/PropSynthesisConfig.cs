/*
 * Loads PropSynthesisConfig records from the PropSynthesisConfig file into a category exposed
 * through the static Instance after base EndInit. Each record reads three int columns and two int
 * arrays, CostId and CostNum, on first property access via Initialize and the inherited Query
 * helpers.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.ExcelExporter | AppType.Server | AppType.Client| AppType.GM)]
    public class PropSynthesisConfigCategory : ACategory<PropSynthesisConfig>
    {
        public static PropSynthesisConfigCategory Instance;
        public override Type ConfigType { get { return typeof(PropSynthesisConfig); } }
        public override string ConfigFile { get { return "PropSynthesisConfig"; } }
        
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    public class PropSynthesisConfig : IConfig
    {
        protected int m_Types;
        protected int m_ItemId;
        protected int m_ItemNum;
        /// <summary>
        /// CostId and CostNum are filled by separate QueryIntArrayS calls; their lengths are not
        /// compared here.
        /// </summary>
        protected int[] m_CostId;
        protected int[] m_CostNum;

        #region Base Fields
        public int Types { get { Initialize(); return m_Types; } protected set => m_Types = value; }
        public int ItemId { get { Initialize(); return m_ItemId; } protected set => m_ItemId = value; }
        public int ItemNum { get { Initialize(); return m_ItemNum; } protected set => m_ItemNum = value; }
        /// <summary>
        /// The getter hands out the stored array reference, so changes a caller makes to its
        /// elements are seen by every reader.
        /// </summary>
        public int[] CostId { get { Initialize(); return m_CostId; } protected set => m_CostId = value; }
        public int[] CostNum { get { Initialize(); return m_CostNum; } protected set => m_CostNum = value; }
        #endregion

        #region Constructors
        // NOTE: Constructors
        public PropSynthesisConfig()
        {
            m_HasBonus = false;
        }
        public override bool Initialize()
        {
            // Once the flag is set this returns false at once, so each later getter costs one
            // check.
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();

            return base.Initialize();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Types = QueryInt("Types");
            m_ItemId = QueryInt("ItemId");
            m_ItemNum = QueryInt("ItemNum");
            m_CostId = QueryIntArrayS("CostId");
            m_CostNum = QueryIntArrayS("CostNum");
        }
    }
}
