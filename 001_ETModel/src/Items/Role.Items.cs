namespace ETModel
{
    /// <summary>
    /// The item side of the role: its emblems, its gift packs, its collection stele settings and
    /// the overflow bag (what a full bag could not take during a request; mailed by FlushBagMail).
    /// </summary>
    public partial class Role
    {
        public EmblemContainer Emblems;

        public GiftPackContainer GiftPacks;

        public CollectionSteleInfo CollectionStele;

        public readonly RewardInfos OverflowItems = new RewardInfos();

        /// <summary>
        /// The levels of the story map the role passed, as the lodes' unlock reads it.
        /// </summary>
        public int TotalCheckLevel => TotalPassLevel;

        public bool HasRelic(int classId) => Relics.Contains(classId);

        private void AwakeItems()
        {
            Emblems = new EmblemContainer(this);
            GiftPacks = new GiftPackContainer(this);
            CollectionStele = new CollectionSteleInfo(this);
        }
    }
}
