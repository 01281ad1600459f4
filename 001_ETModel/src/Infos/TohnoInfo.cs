namespace ETModel
{
    /// <summary>
    /// The role's Tohno levels: the stars won in each level of each chapter ("s": chapter → sub
    /// id → stars) and the star rewards claimed (flags by reward id).
    /// </summary>
    public class TohnoInfo : IRoleObject
    {
        private static readonly BitFlagValue s_StarReward = new BitFlagValue("sr", 1);

        public override string DataKey => "tohno";

        public TohnoInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public DData Stars { get => GetData("s"); set => Set("s", value); }

        public int GetTohnoStarByLevel(int chapter, int subId)
        {
            return Stars?.QueryData(chapter.ToString())?.QueryInt(subId.ToString()) ?? 0;
        }

        public int GetTohnoStarByChapter(int chapter)
        {
            DData levels = Stars?.QueryData(chapter.ToString());
            int star = 0;
            if (levels != null)
                foreach (var item in levels)
                    star += levels.QueryInt(item.Key);
            return star;
        }

        public bool CheckStaReWardttBit(int id) => s_StarReward.Check(this, id);
    }
}
