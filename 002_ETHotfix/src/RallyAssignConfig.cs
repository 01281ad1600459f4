/*
 * Defines the theme assign category that loads RallyAssignConfig records from
 * Theme/RallyAssignConfig, and the record type built on ThemeAssignConfig. Every public property
 * overrides a ThemeAssignConfig member, so code working with the base type receives this record's
 * group, type, item id and two output arrays, the first of ints and the second of Fix64. Nothing
 * is read until the first property access calls Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.ExcelExporter | AppType.Server | AppType.Client | AppType.GM)]
    public class RallyAssignConfigCategory : ThemeAssignConfigCategory
    {
        public static RallyAssignConfigCategory Instance;
        public override Type ConfigType { get { return typeof(RallyAssignConfig); } }
        public override string ConfigFile { get { return "Theme/RallyAssignConfig"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    public class RallyAssignConfig : ThemeAssignConfig
    {
        protected int m_Group;
        protected int m_Type;
        protected int m_ItemId;
        protected int[] m_Output;
        /// <summary>
        /// Output and Output2 come from separate columns, and their lengths are not compared here.
        /// </summary>
        protected Fix64[] m_Output2;

        #region Base Fields
        public override int Group { get { Initialize(); return m_Group; } protected set => m_Group = value; }
        public override int Type { get { Initialize(); return m_Type; } protected set => m_Type = value; }
        public override int ItemId { get { Initialize(); return m_ItemId; } protected set => m_ItemId = value; }
        public override int[] Output { get { Initialize(); return m_Output; } protected set => m_Output = value; }
        public override Fix64[] Output2 { get { Initialize(); return m_Output2; } protected set => m_Output2 = value; }
        #endregion

        #region Constructors
        // NOTE: Constructors
        public RallyAssignConfig()
        {
            m_HasBonus = false;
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
            // All five assignments go through the override setters, which only write the backing
            // fields, so this runs without calling Initialize again.
            Group = QueryInt("Group");
            Type = QueryInt("Type");
            ItemId = QueryInt("ItemId");
            Output = QueryIntArrayS("Output");
            Output2 = QueryFix64ArrayS("Output2");
        }
    }
}
