using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A table row over the DData the data file gives (DB). The generated row classes read their
    /// columns lazily: each getter calls Initialize, which reads the columns with the Query family
    /// and then calls base.Initialize; this sets m_Initialized and calls OnInitialized. The "S"
    /// readers give a shared empty value (s_IntArray, s_DData…) for a missing column instead of null;
    /// the shared values must not be changed.
    /// </summary>
    public abstract partial class IConfig
    {
        public static readonly DData s_DData = new DData();

        public static readonly int[] s_IntArray = new int[0];

        public static readonly long[] s_LongArray = new long[0];

        public static readonly float[] s_FloatArray = new float[0];

        public static readonly string[] s_StringArray = new string[0];

        public static readonly Fix64[] s_Fix64Array = new Fix64[0];

        public static readonly DData[] s_DataArray = new DData[0];

        protected bool m_Initialized;

        protected bool m_HasBonus;

        protected bool m_IsClone;

        /// <summary>
        /// The rewards of the BonusId/BonusNum columns (null while the row has no bonus).
        /// </summary>
        protected List<BonusInfo> m_BonusList;

        /// <summary>
        /// The table the row was read into (null for rows made elsewhere).
        /// </summary>
        protected internal ACategory m_Category;

        /// <summary>
        /// The "Id" column.
        /// </summary>
        public int Id { get; set; }

        public DData DB { get; protected set; }

        public virtual void Import(DData data)
        {
            DB = data;
            Id = data.QueryInt("Id");
            m_Initialized = false;
        }

        /// <summary>
        /// False when the row was already initialized.
        /// </summary>
        public virtual bool Initialize()
        {
            if (m_Initialized)
                return false;
            m_Initialized = true;
            BuildBonus();
            OnInitialized();
            return true;
        }

        /// <summary>
        /// Reads the bonus columns of a row with m_HasBonus into m_BonusList: BonusId1/BonusNum1
        /// (BonusType1 where the table has it, else the item table tells the type), then 2 and on
        /// until the first missing BonusId column. A slot with BonusNum 0 is empty.
        /// </summary>
        protected virtual void BuildBonus()
        {
            if (!m_HasBonus)
                return;

            m_BonusList = new List<BonusInfo>();
            for (int i = 1; DB.ContainsKey("BonusId" + i); ++i)
            {
                int num = DB.QueryInt("BonusNum" + i);
                if (num == 0)
                    continue;
                ItemType type = DB.ContainsKey("BonusType" + i) ? DB.QueryEnum<ItemType>("BonusType" + i) : ItemType.Item;
                m_BonusList.Add(BonusInfo.Build(type, num, DB.QueryInt("BonusId" + i)));
            }
        }

        /// <summary>
        /// The row's rewards, the row's own list (null for a row without bonus columns).
        /// </summary>
        public List<BonusInfo> GetBonusInfos()
        {
            Initialize();
            return m_BonusList;
        }

        /// <summary>
        /// The first reward, or null.
        /// </summary>
        public BonusInfo GetFirstBonus()
        {
            Initialize();
            return m_BonusList != null && m_BonusList.Count > 0 ? m_BonusList[0] : null;
        }

        protected virtual void OnInitialized()
        {
        }

        /// <summary>
        /// Writes a value back into the row's data, for the rows that change a column in code.
        /// </summary>
        public void SetInner(string key, object value)
        {
            DB.Set(key, value);
        }

        #region Query

        public int QueryInt(string key, int defaultValue = 0) => DB.QueryInt(key, defaultValue);

        public long QueryLong(string key, long defaultValue = 0) => DB.QueryLong(key, defaultValue);

        public float QueryFloat(string key, float defaultValue = 0) => DB.QueryFloat(key, defaultValue);

        public bool QueryBoolean(string key, bool defaultValue = false) => DB.QueryBoolean(key, defaultValue);

        public string QueryString(string key, string defaultValue = null) => DB.QueryString(key, defaultValue);

        public T QueryEnum<T>(string key) where T : struct, Enum => DB.QueryEnum<T>(key);

        public Fix64 QueryFix64(string key) => DB.QueryFix64(key);

        public Fix3 QueryFix3(string key) => DB.QueryFix3(key);

        public DData QueryData(string key, bool create = false) => DB.QueryData(key, create);

        public List<DData> QueryDataList(string key, bool create = false) => DB.QueryDataList(key, create);

        public int[] QueryIntArray(string key, bool create = false) => DB.QueryIntArray(key, create);

        public float[] QueryFloatArray(string key, bool create = false) => DB.QueryFloatArray(key, create);

        public Fix64[] QueryFix64Array(string key, bool create = false) => DB.QueryFix64Array(key, create);

        public DData QueryDataS(string key) => DB.QueryData(key) ?? s_DData;

        public int[] QueryIntArrayS(string key) => DB.QueryIntArray(key) ?? s_IntArray;

        public long[] QueryLongArrayS(string key) => DB.QueryLongArray(key) ?? s_LongArray;

        public float[] QueryFloatArrayS(string key) => DB.QueryFloatArray(key) ?? s_FloatArray;

        public string[] QueryStringArrayS(string key) => DB.QueryStringArray(key) ?? s_StringArray;

        public Fix64[] QueryFix64ArrayS(string key) => DB.QueryFix64Array(key) ?? s_Fix64Array;

        public DData[] QueryDataArrayS(string key) => DB.QueryDataArray(key) ?? s_DataArray;

        #endregion
    }
}
