/*
 * Provides the daily task reward config table and a check across all its entries; Instance is set
 * once EndInit runs.
 */
namespace ETHotfix
{
    [ConfigAttribute(ConfigIndexFlag.AID_ALL)]
    public class TaskDailyRewardConfigCategory : ACategory<TaskDailyRewardConfig>
    {
        public static TaskDailyRewardConfigCategory Instance;

        /// <summary>
        /// True if any reward config accepts the condition and value pair; an empty table gives
        /// false.
        /// </summary>
        public bool CheckConditonAndValue(int condition, int value)
        {
            foreach ( var item in this.Values )
            {
                if(item.CheckConditonAndValue(condition,value))
                {
                    return true;
                }
            }

            return false;
        }

        public override System.Type ConfigType
        {
            get
            {
                return typeof(TaskDailyRewardConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "TaskDailyRewardConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
