/*
 * Holds one group of build entries, keyed by a group id and a UnitType. Create builds the group,
 * Add appends one entry per call, and Datas hands the entries to callers through the IGroupData
 * interface.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class PieceBuildGroup : ETModel.IGroupData<ETModel.DData>
    {
        /// <summary>
        /// 组id
        /// </summary>
        public int Id { get; private set; }
        /// <summary>
        /// 卡牌类型
        /// </summary>
        public UnitType UnitType { get; private set; }

        private List<DData> m_Datas = new List<ETModel.DData>();

        /// <summary>
        /// This is the only way to set Id and UnitType from outside, because both setters are
        /// private.
        /// </summary>
        public static PieceBuildGroup Create(int id, UnitType unitType)
        {
            var pbg = new PieceBuildGroup();
            pbg.Id = id;
            pbg.UnitType = unitType;
            return pbg;
        }

        /// <summary>
        /// Each entry is a DData holding the keys "id" and "rate". The rate is stored as the given
        /// string, not parsed, and duplicate itemIds are kept as separate entries.
        /// </summary>
        public void Add(int itemId, string rate)
        {
            m_Datas.Add(new DData("id", itemId, "rate", rate));
        }

        /// <summary>
        /// Returns the live list, so changes a caller makes to it are seen by this group.
        /// </summary>
        public List<ETModel.DData> Datas { get { return m_Datas; } }
    }
}
