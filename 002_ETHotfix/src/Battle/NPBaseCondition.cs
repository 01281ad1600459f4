using System;
using NPBehave;

namespace ETHotfix
{
    /// <summary>
    /// A condition node: it answers whether the tree goes on. Operator compares the value found
    /// with the node's target value (Equal, NoEqual, Greater, Smaller, GreaterEqual, SmallerEqual,
    /// EveryN: a multiple of it, EveryNNext: one past a multiple).
    /// </summary>
    [Serializable]
    public abstract class NPBaseCondition : NPImpactData
    {
        [CustomLabel("比较")]
        public string Operator = "Equal";

        /// <summary>
        /// The node shows "is self" in the skill editor.
        /// </summary>
        protected virtual bool GetShowSelf => true;

        protected bool CheckLongValue(long value, long target)
        {
            switch (Operator)
            {
                case "NoEqual":
                    return value != target;
                case "Greater":
                    return value > target;
                case "Smaller":
                    return value < target;
                case "GreaterEqual":
                    return value >= target;
                case "SmallerEqual":
                    return value <= target;
                case "EveryN":
                    return target != 0 && value % target == 0;
                case "EveryNNext":
                    return target != 0 && value % target == 1;
                default:
                    return value == target;
            }
        }

        protected bool CheckIntValue(int value, int target)
        {
            return CheckLongValue(value, target);
        }

        protected bool CheckBoolValue(bool value, bool target)
        {
            return Operator == "NoEqual" ? value != target : value == target;
        }

        protected bool CheckValue(Fix64 value, Fix64 target)
        {
            switch (Operator)
            {
                case "NoEqual":
                    return value != target;
                case "Greater":
                    return value > target;
                case "Smaller":
                    return value < target;
                case "GreaterEqual":
                    return value >= target;
                case "SmallerEqual":
                    return value <= target;
                default:
                    return value == target;
            }
        }
    }
}
