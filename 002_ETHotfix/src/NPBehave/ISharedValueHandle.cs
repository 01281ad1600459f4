/*
 * Binds shared values to blackboard keys, wraps plain values as shared values, and compares two of
 * them under an Operator.
 */
namespace NPBehave
{
    public interface ISharedValueHandle
    {
        void SetTargetBlackboardUseBlackboardValue(ASharedValue blackboardValue, Blackboard blackboard, string key);
        ASharedValue AutoCreateBlackboardValueFromTValue<T>(T value);
        bool Compare(ASharedValue lhs, ASharedValue rhs, Operator op);
    }
}
