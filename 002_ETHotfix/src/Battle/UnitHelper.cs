using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Unit lookups by unit id (partial: other parts add their own).
    /// </summary>
    public partial class UnitHelper : SingleComponent<UnitHelper>
    {
        public void Awake()
        {
        }

        /// <summary>
        /// The unit's name with its id, as battle logs show it ("Name(12001)").
        /// </summary>
        public string GetUnitFullName(int unitId)
        {
            return $"{GetUnitTopName(unitId)}({unitId})";
        }

        /// <summary>
        /// The unit's name (its id when it has no config).
        /// </summary>
        public string GetUnitTopName(int unitId)
        {
            return UnitConfigCategory.Instance?.Get(unitId)?.Name ?? unitId.ToString();
        }
    }
}
