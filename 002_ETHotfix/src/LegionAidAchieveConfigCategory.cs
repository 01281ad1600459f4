/*
 * Declares the category for "Legion/LegionAidAchieveConfig" rows of LegionAidAchieveConfig and
 * keeps the loaded category in the static Instance.
 */
using ETModel;

namespace ETHotfix{
    
    [Config(-1073741568)]
    public class LegionAidAchieveConfigCategory: ACategory<LegionAidAchieveConfig> {
        public static LegionAidAchieveConfigCategory Instance;
        public override System.Type ConfigType {
            get {
                return typeof(LegionAidAchieveConfig);
            }
        }
        public override string ConfigFile {
            get {
                return "Legion/LegionAidAchieveConfig";
            }
        }
        public override void EndInit() {
            base.EndInit();
            // Set after base.EndInit completes, so Instance is null before loading.
            Instance = this;
        }
    }
}
