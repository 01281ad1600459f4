/*
 * Condition that reads a named value from behaviour-tree data and compares it with a configured
 * target. The key comes from the popup or, when set, from a custom key, and the data comes from
 * the node's own tree, its main tree or the root tree. Key decides whether the value is handled as
 * a boolean, an integer or a Fix64 number, and the editor shows the matching target field.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    // 行为树属性表
    [Serializable, NodeMenuLabel("行为树属性")]
    public class NPCondTreeValue : NPBaseCondition
    {
        // 属性
        [SerializeField, Popup(new System.String[]{ "","TargetsCount", "CacheTargetsCount", "TraverseCountDone", "TraverseTaskCount", "LoopCount", "ExtLoopCount","ChildWaitCount"
            , "TreeValue", "IsSkillGuard", "OverCure"}
            , 
            new System.String[]{"无","目标数量","缓存目标数量", "遍历完成","不存在异步遍历任务","循环次数", "额外循环次数", "完成子树", "计数器", "以英灵为目标", "溢出治疗量" })
            , CustomLabel ("属性")]
        public System.String Key;

        [SerializeField, Conditional("IsCustom"), CustomLabel("自定义键")]
        public System.String CustomKey = "";

        // 目标值
        [SerializeField, Conditional("IsBool", BoolTest.ShowIfTrue), CustomLabel("目标值")]
        public System.Boolean Value;

        [SerializeField, Conditional("IsInt", BoolTest.ShowIfTrue), CustomLabel("目标Int值")]
        public System.Int32 IntValue;

        [SerializeField, Conditional("IsFloat", BoolTest.ShowIfTrue), CustomLabel("目标Float值")]
        public System.Int32 FloatValue;

        [SerializeField, CustomLabel("是否父节点树")]
        public System.Boolean IsMain;

        [SerializeField, CustomLabel("是否根节点树")]
        public System.Boolean IsRoot;

        // 是否自定义Key
        public System.Boolean IsCustom => !string.IsNullOrEmpty(CustomKey);
        // 是否bool
        public System.Boolean IsBool => Key == "TraverseCountDone" || Key == "ChildWaitCount" || Key == "IsSkillGuard";
        // 是否int
        public System.Boolean IsInt => !IsCustom && !IsBool;
        // 是否float
        public System.Boolean IsFloat => IsCustom;

        protected override bool GetShowSelf => false;
        public override bool IsArray => true;

        /// <summary>
        /// CustomKey replaces Key for the lookup, but IsBool still tests Key. So a custom key
        /// paired with a boolean Key is read as a boolean, and any other custom key is read as
        /// Fix64. An empty lookup key fails.
        /// </summary>
        public override async ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            string queryKey = Key;
            if (!string.IsNullOrEmpty(CustomKey))
            {
                queryKey = CustomKey;
            }
            if (string.IsNullOrEmpty(queryKey))
                return false;

            ETRuntimeTree runtimeTree = OwnerRuntimeTree as ETRuntimeTree;
            DData treeData = runtimeTree.DData;
            // IsMain wins over IsRoot when both are set, and a missing data table fails the
            // condition.
            if (IsMain)
                treeData = runtimeTree.MainData;
            else if (IsRoot)
                treeData = runtimeTree.Root.DData;

            if (treeData == null)
                return false;

            bool result = false;
            if (IsBool)
            {
                bool value = false;
                // ChildWaitCount is stored as a count and counts as true only when it is 0.
                if (queryKey == "ChildWaitCount")
                    value = treeData.QueryInt(queryKey) == 0;
                else
                    value = treeData.QueryBoolean(queryKey);
                result = CheckBoolValue(value, Value);
            }
            else if (IsInt)
            {
                int value = 0;
                switch (queryKey)
                {
                    // TargetsCount asks the runtime tree for its target count instead of the
                    // selected data table. CacheTargetsCount is 0 when no CacheTargets array is
                    // stored.
                    case "TargetsCount":
                        value = runtimeTree.GetTargetsNum();
                        break;
                    case "CacheTargetsCount":
                        if (treeData.Query<LongArray>("CacheTargets") is LongArray array)
                            value = array.Count;
                        break;
                    default:
                        value = treeData.QueryInt(queryKey);
                        break;
                }
                result = CheckIntValue(value, IntValue);
            }
            else if (IsFloat)
            {
                Fix64 value = treeData.QueryFix64(queryKey);
                result = CheckValue(value, FloatValue);
            }


            return result;
        }


    }
}
