namespace ETHotfix
{
    public static class EngramForgeInfoExtension
    {
        /// <summary>
        /// 机魂芯片: each chip granted is kept under its own iid with its class id and the seed
        /// its entries come from; the grant goes with the reply.
        /// </summary>
        public static void AddEngramForge(this Role self, long seed, int classId, int amount, string from, int magicType = 0)
        {
            DData chips = self.EngramForgeInfo.Chips ?? new DData();
            for (int i = 0; i < amount; ++i)
            {
                long iid = self.BuildIID();
                chips.Set(iid.UID(), new DData("ClassId", classId, "seed", seed));
                self.AddReward(iid, classId, 1, magicType);
            }
            self.EngramForgeInfo.Chips = chips;
        }
    }
}
