/*
 * Loads the boss table and looks up rows by difficulty. EndInit sets Instance.
 */
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class LegionBossConfigCategory : ACategory<LegionBossConfig>
    {
        public static LegionBossConfigCategory Instance;


        /// <summary>
        /// Lowers difficulty to MaxId before calling Get, so with MaxId 10 a difficulty of 15
        /// returns row 10. Values below the smallest Id reach Get unchanged.
        /// </summary>
        public LegionBossConfig GetConfig(int difficulty)
        {
            if (difficulty > MaxId)
            {
                difficulty = MaxId;
            }
            return Get(difficulty);
        }

        public override System.Type ConfigType
        {
            get { return typeof(LegionBossConfig); }
        }

        public override string ConfigFile
        {
            get
            {
                return "Legion/LegionBossConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
