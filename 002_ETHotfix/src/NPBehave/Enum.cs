/*
 * Declares the option sets used by the behaviour-tree code: value tests, match and node kinds,
 * comparison operators and stop modes. The enums only name choices and carry no behaviour of their
 * own.
 */
namespace NPBehave {

    public enum BoolTest
    {
        ShowIfTrue,
        ShowIfFalse
    }

    public enum EnumTest
    {
        ShowIfEqual,
        ShowIfInequal
    }

    /// <summary>
    /// Backed by byte with fixed values 0 and 1, so stored numbers keep their meaning if the
    /// members are reordered.
    /// </summary>
    public enum MatchType : byte
    {
        And = 0,
        Or = 1
    }

    public enum NodeType
    {
        Composite,
        Decorator,
        Task
    }

    public enum NumberTest
    {
        ShowIfEqual,
        ShowIfInequal,
        ShowIfLessThan,
        ShowIfGreaterThan,
        ShowIfLessThanOrEqual,
        ShowIfGreaterThanOrEqual
    }

    public enum ObjectTest
    {
        ShowIfSet,
        ShowIfNotSet
    }

    /// <summary>
    /// The values are implicit, 0 to 8 in declaration order, so inserting a member shifts every
    /// later number.
    /// </summary>
    public enum Operator
    {
        IsSet,
        IsNotSet,
        IsEqual,
        IsNotEqual,
        IsGreaterOrEqual,
        IsGreater,
        IsSmallerOrEqual,
        IsSmaller,
        AlwaysTrue
    }

    public enum Stops
    {
        None,
        Self,
        LowerPriority,
        Both,
        ImmediateRestart,
        LowerPriorityImmediateRestart
    }

    public enum StringTest
    {
        ShowIfSame,
        ShowIfDifferent
    }
}
