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
                chips.Set(iid.UID(), new DData("classId", classId, "seed", seed));
                self.AddReward(iid, classId, 1, magicType);
            }
            self.EngramForgeInfo.Chips = chips;
        }

        /// <summary>
        /// The row of the forge's draw level.
        /// </summary>
        public static EngramForgeLevelConfig GetDrawLevelConfig(int level)
        {
            return EngramForgeLevelConfigCategory.Instance.Get(level);
        }

        /// <summary>
        /// The entry names a chip of the quality draws from (CommonConfig.EngramForgeItemAttrPool0
        /// to 5); null for another quality.
        /// </summary>
        public static string[] GetEngramForgeAttrPool(int quality)
        {
            switch (quality)
            {
                case 0: return CommonConfig.EngramForgeItemAttrPool0;
                case 1: return CommonConfig.EngramForgeItemAttrPool1;
                case 2: return CommonConfig.EngramForgeItemAttrPool2;
                case 3: return CommonConfig.EngramForgeItemAttrPool3;
                case 4: return CommonConfig.EngramForgeItemAttrPool4;
                case 5: return CommonConfig.EngramForgeItemAttrPool5;
            }
            return null;
        }
    }
}
