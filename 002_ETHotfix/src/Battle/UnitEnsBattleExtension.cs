using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A unit as a battle team carries it.
    /// </summary>
    public static partial class UnitEnsBattleExtension
    {
        /// <summary>
        /// A copy of the unit's data with the keys a battle reads: IID, UnitId, Level, Quality,
        /// Awaken.
        /// </summary>
        public static DData ExportFull(this UnitEns self)
        {
            DData data = self.GetReadOnlyData().Clone();
            data.SetLong("IID", self.IID);
            data.SetInt("UnitId", self.UnitId);
            data.SetInt("Level", self.Level);
            data.SetInt("Quality", self.Quality);
            data.SetInt("Awaken", self.Awaken);
            return data;
        }
    }
}
