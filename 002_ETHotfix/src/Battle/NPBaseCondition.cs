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

        /// <summary>
        /// The comparisons every value kind has.
        /// </summary>
        private bool Compare<T>(T value, T target) where T : IComparable<T>
        {
            int c = value.CompareTo(target);
            switch (Operator)
            {
                case "NoEqual":
                    return c != 0;
                case "Greater":
                    return c > 0;
                case "Smaller":
                    return c < 0;
                case "GreaterEqual":
                    return c >= 0;
                case "SmallerEqual":
                    return c <= 0;
                default:
                    return c == 0;
            }
        }

        protected bool CheckLongValue(long value, long target)
        {
            switch (Operator)
            {
                case "EveryN":
                    return target != 0 && value % target == 0;
                case "EveryNNext":
                    return target != 0 && value % target == 1;
                default:
                    return Compare(value, target);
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
            return Compare(value, target);
        }
    }
}
