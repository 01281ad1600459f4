/*
 * Every member is a property on a short key of the role's "partex" data. Each read goes back to
 * that data, and nothing is cached in the object. The artisan fields describe one upgrade: its
 * start and finish times, its target level and what it costs.
 */
namespace ETModel
{
    /// <summary>
    /// The role's part forge: forge level and experience, the artisan's upgrade under way, and
    /// the forged results waiting for the player's choice (PendingResult, then the queue).
    /// </summary>
    public class PartExInfo : IRoleObject
    {
        public override string DataKey => "partex";

        public PartExInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int SchemaVersion { get => GetInt("sv"); set => SetInt("sv", value); }

        /// <summary>
        /// Unlike the other ints here, this key is read with 1 as the fallback value.
        /// </summary>
        public int ForgeLevel { get => GetInt("fl", 1); set => SetInt("fl", value); }

        public int ForgeExp { get => GetInt("fe"); set => SetInt("fe", value); }

        public int ArtisanLevel { get => GetInt("al"); set => SetInt("al", value); }

        public int ArtisanTargetLevel { get => GetInt("atl"); set => SetInt("atl", value); }

        public long ArtisanStartTime { get => GetLong("ast"); set => SetLong("ast", value); }

        public long ArtisanFinishTime { get => GetLong("aft"); set => SetLong("aft", value); }

        public int ArtisanEssenceCost { get => GetInt("aec"); set => SetInt("aec", value); }

        public int ArtisanAccelerateCost { get => GetInt("aac"); set => SetInt("aac", value); }

        public DData PendingResult { get => GetData("pr"); set => Set("pr", value); }

        /// <summary>
        /// The queue is read and written as a whole array through GetDataArray and Set.
        /// </summary>
        public DData[] PendingResultQueue { get => GetDataArray("prq"); set => Set("prq", value); }

        public DData AutoTask { get => GetData("at"); set => Set("at", value); }

        /// <summary>
        /// These two are stored side by side: the id of the last resolved result and the response
        /// kept for it.
        /// </summary>
        public long LastResolvedResultId { get => GetLong("lrr"); set => SetLong("lrr", value); }

        public DData LastResolveResponse { get => GetData("lrs"); set => Set("lrs", value); }
    }
}
