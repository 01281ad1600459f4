/*
 * Holds one wheel-draw reward row: its group and pool, its Index position, reward type, class id
 * and amount, a draw weight, and a float display probability and scale. Getters load the whole row
 * through Initialize on first use. ThemeWheelDrawConfigCategory groups rows by Group and Pool and
 * sorts them by Index.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public class ThemeWheelDrawConfig : IConfig
    {
        /// <summary>
        /// Only a row with Index 1 counts as the big reward. Reading Index here also triggers
        /// Initialize.
        /// </summary>
        public bool IsBigReward => Index == 1;
        protected int m_Group;
        protected int m_Pool;
        protected int m_Index;
        protected int m_Type;
        protected int m_ClassId;
        protected int m_Amount;
        protected int m_Weight;
        protected float m_Prop;
        protected float m_Scale;
        public int Group {
            get {
                Initialize();
                return m_Group;
            }
            protected set => m_Group = value;
        }
        public int Pool {
            get {
                Initialize();
                return m_Pool;
            }
            protected set => m_Pool = value;
        }
        public int Index {
            get {
                Initialize();
                return m_Index;
            }
            protected set => m_Index = value;
        }
        public int Type {
            get {
                Initialize();
                return m_Type;
            }
            protected set => m_Type = value;
        }
        public int ClassId {
            get {
                Initialize();
                return m_ClassId;
            }
            protected set => m_ClassId = value;
        }
        public int Amount {
            get {
                Initialize();
                return m_Amount;
            }
            protected set => m_Amount = value;
        }
        public int Weight {
            // ThemeWheelDrawConfigCategory copies Weight into a per-pool weight list in Index
            // order.
            get {
                Initialize();
                return m_Weight;
            }
            protected set => m_Weight = value;
        }
        /// 显示概率
        public float Prop {
            get {
                Initialize();
                return m_Prop;
            }
            protected set => m_Prop = value;
        }
        /// 物品缩放
        public float Scale {
            get {
                Initialize();
                return m_Scale;
            }
            protected set => m_Scale = value;
        }

        public ThemeWheelDrawConfig() {
            // m_HasBonus is false for wheel draw rows.
            m_HasBonus = false;
        }

        public override bool Initialize() {
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields() {
            m_Group = QueryInt("Group");
            m_Pool = QueryInt("Pool");
            m_Index = QueryInt("Index");
            m_Type = QueryInt("Type");
            m_ClassId = QueryInt("ClassId");
            m_Amount = QueryInt("Amount");
            m_Weight = QueryInt("Weight");
            // Prop and Scale are the only float columns and are read with QueryFloat. The other
            // seven columns are integers.
            m_Prop = QueryFloat("Prop");
            m_Scale = QueryFloat("Scale");
        }
    }
}
