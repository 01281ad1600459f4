/*
 * Holds one row of the drone level table as int fields: keys Group, Index, Min and Max, the
 * material, gold and score figures for levelling and breaking, and the base, slot, break and item
 * stat values. Every public getter calls Initialize before returning its backing field, so the
 * first read of any property fills all fields in one pass through InitializeGeneratedFields, which
 * queries each column under the property's own name. Setters are protected, so after load only
 * this class or a derived one can change a value. GetFakeItem picks one of the four Item values by
 * slot index and yields 0 for any other index.
 */
using ETModel;
using System;
using System.Runtime.CompilerServices;
using static ETHotfix.DroneHelper;
using static ETHotfix.WeaponConfig;

namespace ETHotfix
{
    /// <summary>
    /// 战机等级config
    /// </summary>
    public class DroneLevelConfig : IConfig
    {
        /// <summary>
        /// 战机组
        /// </summary>
        protected int m_Group;

        /// <summary>
        /// 品质
        /// </summary>
        protected int m_Index;

        /// <summary>
        /// 等级下限
        /// </summary>
        protected int m_Min;

        /// <summary>
        /// 等级上限
        /// </summary>
        protected int m_Max;

        /// <summary>
        /// 插槽消耗
        /// </summary>
        protected int m_SlotCost;

        /// <summary>
        /// 升级材料
        /// </summary>
        protected int m_LevelCost;

        /// <summary>
        /// 升级金币
        /// </summary>
        protected int m_LevelGold;

        /// <summary>
        /// 突破消耗
        /// </summary>
        protected int m_BreakCost;

        /// <summary>
        /// 突破金币
        /// </summary>
        protected int m_BreakGold;

        /// <summary>
        /// 升级增加副炮积分
        /// </summary>
        protected int m_LevelScore;

        /// <summary>
        /// 突破增加副炮积分
        /// </summary>
        protected int m_BreakScore;

        /// <summary>
        /// 基础血量
        /// </summary>
        protected int m_Hp;

        /// <summary>
        /// 基础攻击
        /// </summary>
        protected int m_Atk;

        /// <summary>
        /// 基础防御
        /// </summary>
        protected int m_Def;

        /// <summary>
        /// 基础闪避
        /// </summary>
        protected int m_Res;

        /// <summary>
        /// 升级血量
        /// </summary>
        protected int m_SlotHp;

        /// <summary>
        /// 升级攻击
        /// </summary>
        protected int m_SlotAtk;

        /// <summary>
        /// 升级防御
        /// </summary>
        protected int m_SlotDef;

        /// <summary>
        /// 升级闪避
        /// </summary>
        protected int m_SlotRes;

        /// <summary>
        /// 突破血量
        /// </summary>
        protected int m_BreakHp;

        /// <summary>
        /// 突破攻击
        /// </summary>
        protected int m_BreakAtk;

        /// <summary>
        /// 突破防御
        /// </summary>
        protected int m_BreakDef;

        /// <summary>
        /// 突破闪避
        /// </summary>
        protected int m_BreakRes;

        /// <summary>
        /// 道具攻击
        /// </summary>
        protected int m_ItemAtk;

        /// <summary>
        /// 道具防御
        /// </summary>
        protected int m_ItemDef;

        /// <summary>
        /// 道具闪避
        /// </summary>
        protected int m_ItemRes;

        /// <summary>
        /// 道具血量
        /// </summary>
        protected int m_ItemHp;

        /// <summary>
        /// Maps a slot index to the matching item stat by comparing it with the SlotType members
        /// cast to int: Atk gives ItemAtk, Hp gives ItemHp, Def gives ItemDef and Res gives
        /// ItemRes. For example, a slotIndex equal to (int)SlotType.Def returns ItemDef.
        /// </summary>
        public int GetFakeItem(int slotIndex)
        {
            // Stays 0 when slotIndex matches none of the four slot types, so an unknown or
            // negative index yields 0 rather than an error.
            var fakeItem = 0;
            if (slotIndex == (int)SlotType.Atk)
            {
                // Reading ItemAtk through the property rather than m_ItemAtk runs Initialize
                // first, so this works even if nothing else has touched the row yet.
                fakeItem = ItemAtk;
            }
            else if (slotIndex == (int)SlotType.Hp)
            {
                fakeItem = ItemHp;
            }
            else if (slotIndex == (int)SlotType.Def)
            {
                fakeItem = ItemDef;
            }
            else if (slotIndex == (int)SlotType.Res)
            {
                fakeItem = ItemRes;
            }

            return fakeItem;
        }

        /// <summary>
        /// 战机组
        /// </summary>
        public int Group
        {
            // Each getter calls Initialize before reading its field: the first read of any
            // property on this row loads every field at once, and later reads stop at the early
            // return in Initialize once m_Initialized is true. Reading the m_ fields directly
            // skips that step and can see the default zeros.
            get
            {
                Initialize();
                return m_Group;
            }
            // Protected, so values can be changed only from this class or a derived one; outside
            // code sees the row as read-only.
            protected set
            {
                m_Group = value;
            }
        }

        /// <summary>
        /// 品质
        /// </summary>
        public int Index
        {
            get
            {
                Initialize();
                return m_Index;
            }
            protected set
            {
                m_Index = value;
            }
        }

        /// <summary>
        /// 等级下限
        /// </summary>
        public int Min
        {
            get
            {
                // Min and Max are read as two independent columns; this class never compares them
                // with each other.
                Initialize();
                return m_Min;
            }
            protected set
            {
                m_Min = value;
            }
        }

        /// <summary>
        /// 等级上限
        /// </summary>
        public int Max
        {
            get
            {
                Initialize();
                return m_Max;
            }
            protected set
            {
                m_Max = value;
            }
        }

        /// <summary>
        /// 插槽消耗
        /// </summary>
        public int SlotCost
        {
            get
            {
                // SlotCost, LevelCost, LevelGold, BreakCost and BreakGold are returned exactly as
                // read from their columns; this class applies no scaling or summing to them.
                Initialize();
                return m_SlotCost;
            }
            protected set
            {
                m_SlotCost = value;
            }
        }

        /// <summary>
        /// 升级材料
        /// </summary>
        public int LevelCost
        {
            get
            {
                Initialize();
                return m_LevelCost;
            }
            protected set
            {
                m_LevelCost = value;
            }
        }

        /// <summary>
        /// 升级金币
        /// </summary>
        public int LevelGold
        {
            get
            {
                Initialize();
                return m_LevelGold;
            }
            protected set
            {
                m_LevelGold = value;
            }
        }

        /// <summary>
        /// 突破消耗
        /// </summary>
        public int BreakCost
        {
            get
            {
                Initialize();
                return m_BreakCost;
            }
            protected set
            {
                m_BreakCost = value;
            }
        }

        /// <summary>
        /// 突破金币
        /// </summary>
        public int BreakGold
        {
            get
            {
                Initialize();
                return m_BreakGold;
            }
            protected set
            {
                m_BreakGold = value;
            }
        }

        /// <summary>
        /// 升级增加副炮积分
        /// </summary>
        public int LevelScore
        {
            get
            {
                Initialize();
                return m_LevelScore;
            }
            protected set
            {
                m_LevelScore = value;
            }
        }

        /// <summary>
        /// 突破增加副炮积分
        /// </summary>
        public int BreakScore
        {
            get
            {
                Initialize();
                return m_BreakScore;
            }
            protected set
            {
                m_BreakScore = value;
            }
        }

        /// <summary>
        /// 基础血量
        /// </summary>
        public int Hp
        {
            get
            {
                // Hp, Atk, Def and Res are the base stats; the Slot, Break and Item groups repeat
                // the same four stats for other sources, each value loaded from its own column.
                Initialize();
                return m_Hp;
            }
            protected set
            {
                m_Hp = value;
            }
        }

        /// <summary>
        /// 基础攻击
        /// </summary>
        public int Atk
        {
            get
            {
                Initialize();
                return m_Atk;
            }
            protected set
            {
                m_Atk = value;
            }
        }

        /// <summary>
        /// 基础防御
        /// </summary>
        public int Def
        {
            get
            {
                Initialize();
                return m_Def;
            }
            protected set
            {
                m_Def = value;
            }
        }

        /// <summary>
        /// 基础闪避
        /// </summary>
        public int Res
        {
            get
            {
                Initialize();
                return m_Res;
            }
            protected set
            {
                m_Res = value;
            }
        }

        /// <summary>
        /// 升级血量
        /// </summary>
        public int SlotHp
        {
            get
            {
                Initialize();
                return m_SlotHp;
            }
            protected set
            {
                m_SlotHp = value;
            }
        }

        /// <summary>
        /// 升级攻击
        /// </summary>
        public int SlotAtk
        {
            get
            {
                Initialize();
                return m_SlotAtk;
            }
            protected set
            {
                m_SlotAtk = value;
            }
        }

        /// <summary>
        /// 升级防御
        /// </summary>
        public int SlotDef
        {
            get
            {
                Initialize();
                return m_SlotDef;
            }
            protected set
            {
                m_SlotDef = value;
            }
        }

        /// <summary>
        /// 升级闪避
        /// </summary>
        public int SlotRes
        {
            get
            {
                Initialize();
                return m_SlotRes;
            }
            protected set
            {
                m_SlotRes = value;
            }
        }

        /// <summary>
        /// 突破血量
        /// </summary>
        public int BreakHp
        {
            get
            {
                Initialize();
                return m_BreakHp;
            }
            protected set
            {
                m_BreakHp = value;
            }
        }

        /// <summary>
        /// 突破攻击
        /// </summary>
        public int BreakAtk
        {
            get
            {
                Initialize();
                return m_BreakAtk;
            }
            protected set
            {
                m_BreakAtk = value;
            }
        }

        /// <summary>
        /// 突破防御
        /// </summary>
        public int BreakDef
        {
            get
            {
                Initialize();
                return m_BreakDef;
            }
            protected set
            {
                m_BreakDef = value;
            }
        }

        /// <summary>
        /// 突破闪避
        /// </summary>
        public int BreakRes
        {
            get
            {
                Initialize();
                return m_BreakRes;
            }
            protected set
            {
                m_BreakRes = value;
            }
        }

        /// <summary>
        /// 道具攻击
        /// </summary>
        public int ItemAtk
        {
            get
            {
                // The four Item values are the only stats GetFakeItem reads; changing which slot
                // maps to which value means editing that method, not these properties.
                Initialize();
                return m_ItemAtk;
            }
            protected set
            {
                m_ItemAtk = value;
            }
        }

        /// <summary>
        /// 道具防御
        /// </summary>
        public int ItemDef
        {
            get
            {
                Initialize();
                return m_ItemDef;
            }
            protected set
            {
                m_ItemDef = value;
            }
        }

        /// <summary>
        /// 道具闪避
        /// </summary>
        public int ItemRes
        {
            get
            {
                Initialize();
                return m_ItemRes;
            }
            protected set
            {
                m_ItemRes = value;
            }
        }

        /// <summary>
        /// 道具血量
        /// </summary>
        public int ItemHp
        {
            get
            {
                Initialize();
                return m_ItemHp;
            }
            protected set
            {
                m_ItemHp = value;
            }
        }



        // AUTO GENERATED, DO NOT MODIFY MANUALLY
        public DroneLevelConfig()
        {
            // The constructor only clears m_HasBonus and reads no column; loading waits for the
            // first getter or an explicit Initialize call.
            m_HasBonus = false;
        }

        // AUTO GENERATED, DO NOT MODIFY MANUALLY
        public override bool Initialize()
        {
            // Returns false without re-reading columns once m_Initialized is true, which keeps the
            // per-getter Initialize calls cheap and stops fields being overwritten on repeat
            // calls.
            if (m_Initialized)
                return false;

            // Fields are filled before base.Initialize runs, and the result of that base call
            // becomes this method's return value.
            InitializeGeneratedFields();

            return base.Initialize();
        }

        // AUTO GENERATED, DO NOT MODIFY MANUALLY
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
        {
            // Each column is looked up under a key string identical to the property name, so
            // renaming a property without changing its key here would read a different column. The
            // MethodImpl flags keep the JIT from inlining or optimizing this method.
            m_Group = QueryInt("Group");
            m_Index = QueryInt("Index");
            m_Min = QueryInt("Min");
            m_Max = QueryInt("Max");
            m_SlotCost = QueryInt("SlotCost");
            m_LevelCost = QueryInt("LevelCost");
            m_LevelGold = QueryInt("LevelGold");
            m_BreakCost = QueryInt("BreakCost");
            m_BreakGold = QueryInt("BreakGold");
            m_LevelScore = QueryInt("LevelScore");
            m_BreakScore = QueryInt("BreakScore");
            m_Hp = QueryInt("Hp");
            m_Atk = QueryInt("Atk");
            m_Def = QueryInt("Def");
            m_Res = QueryInt("Res");
            m_SlotHp = QueryInt("SlotHp");
            m_SlotAtk = QueryInt("SlotAtk");
            m_SlotDef = QueryInt("SlotDef");
            m_SlotRes = QueryInt("SlotRes");
            m_BreakHp = QueryInt("BreakHp");
            m_BreakAtk = QueryInt("BreakAtk");
            m_BreakDef = QueryInt("BreakDef");
            m_BreakRes = QueryInt("BreakRes");
            m_ItemAtk = QueryInt("ItemAtk");
            m_ItemDef = QueryInt("ItemDef");
            m_ItemRes = QueryInt("ItemRes");
            m_ItemHp = QueryInt("ItemHp");
        }
    }
}
