/*
 * Holds one throne fetter attribute row: a group key, level, unlocking star, and up to four
 * attribute name and Fix64 value pairs. Getters load the fixed columns on first read through
 * Initialize. GetAttrs builds and caches a list of AttrInfo by scanning AttrN and ValueN keys
 * directly in the row's DB, so that list is not limited to four pairs.
 * ThroneFetterAttrConfigCategory groups these rows and compares their Star with the thrones'
 * stars.
 */
using System.Collections.Generic;
using ETModel;
using Fix = global::Fix64;

namespace ETHotfix
{
    public class ThroneFetterAttrConfig : IConfig
    {
        /// <summary>
        /// Cache for GetAttrs. It stays null until the first GetAttrs or BuildMulti call.
        /// </summary>
        private List<AttrInfo> m_AttrInfos;

        /// key
        protected int m_Group;
        /// 等级
        protected int m_Level;
        /// 解锁星级
        protected int m_Star;
        /// 属性1
        protected string m_Attr1;
        /// 值1
        protected Fix m_Value1;
        /// 属性2
        protected string m_Attr2;
        /// 值2
        protected Fix m_Value2;
        /// 属性3
        protected string m_Attr3;
        /// 值3
        protected Fix m_Value3;
        /// 属性4
        protected string m_Attr4;
        /// 值4
        protected Fix m_Value4;
        
        public List<AttrInfo> GetAttrs()
        {
            // Built once, so later calls return the same list instance.
            if (m_AttrInfos == null)
            {
                BuildMulti();
            }
            return m_AttrInfos;
        }

        /// <summary>
        /// Calling this again replaces the cached list with a new one built from the DB. It reads
        /// the DB keys directly and does not depend on the m_Attr or m_Value fields.
        /// </summary>
        public void BuildMulti() 
        {
            m_AttrInfos = new List<AttrInfo>();
            
            var keyAttr = "Attr";
            var keyValu = "Value";
            var progress = 0;
            while (true)
            {
                progress++;
                var keyA = keyAttr + progress.ToString();
                // Stops at the first missing AttrN key. With Attr1 to Attr4 in the row and no
                // Attr5, the loop handles progress 1 to 4 and breaks at 5.
                if (!this.DB.ContainsKey(keyA)) break;
                var attr = this.DB.QueryString(keyA, null);
                var value = this.DB.QueryFix64(keyValu + progress.ToString());
                // A value of zero or below skips that pair without ending the scan. If Value2 is
                // 0, the list holds pairs 1, 3 and 4.
                if (value <= 0) continue;
                // The third AttrInfo argument is always 0 here.
                m_AttrInfos.Add(AttrInfo.New(attr, value, 0));
            }
        }

        /// key
        public int Group { 
            get {
                Initialize();
                return m_Group;
            }
            protected set => m_Group = value;
        }
        /// 等级
        public int Level { 
            get {
                Initialize();
                return m_Level;
            }
            protected set => m_Level = value;
        }
        /// 解锁星级
        public int Star { 
            get {
                Initialize();
                return m_Star;
            }
            protected set => m_Star = value;
        }
        /// 属性1
        public string Attr1 { 
            get {
                Initialize();
                return m_Attr1;
            }
            protected set => m_Attr1 = value;
        }
        /// 值1
        public Fix Value1 { 
            get {
                Initialize();
                return m_Value1;
            }
            protected set => m_Value1 = value;
        }
        /// 属性2
        public string Attr2 { 
            get {
                Initialize();
                return m_Attr2;
            }
            protected set => m_Attr2 = value;
        }
        /// 值2
        public Fix Value2 { 
            get {
                Initialize();
                return m_Value2;
            }
            protected set => m_Value2 = value;
        }
        /// 属性3
        public string Attr3 { 
            get {
                Initialize();
                return m_Attr3;
            }
            protected set => m_Attr3 = value;
        }
        /// 值3
        public Fix Value3 { 
            get {
                Initialize();
                return m_Value3;
            }
            protected set => m_Value3 = value;
        }
        /// 属性4
        public string Attr4 { 
            get {
                Initialize();
                return m_Attr4;
            }
            protected set => m_Attr4 = value;
        }
        /// 值4
        public Fix Value4 { 
            get {
                Initialize();
                return m_Value4;
            }
            protected set => m_Value4 = value;
        }

        public ThroneFetterAttrConfig() {
            m_HasBonus = false;
        }

        public override bool Initialize() {
            if (m_Initialized) { return false; }
            // Loads only the eleven named columns. The AttrInfo list is built separately by
            // BuildMulti.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields() {
            m_Group = QueryInt("Group");
            m_Level = QueryInt("Level");
            m_Star = QueryInt("Star");
            m_Attr1 = QueryString("Attr1");
            m_Value1 = QueryFix64("Value1");
            m_Attr2 = QueryString("Attr2");
            m_Value2 = QueryFix64("Value2");
            m_Attr3 = QueryString("Attr3");
            m_Value3 = QueryFix64("Value3");
            m_Attr4 = QueryString("Attr4");
            m_Value4 = QueryFix64("Value4");
        }
    }
}
