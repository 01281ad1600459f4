using System;

namespace ETModel
{
    /// <summary>
    /// A value read when it is needed (an attribute, or a value computed from others).
    /// </summary>
    public interface IReadOnlyValue
    {
        Fix64 Value { get; }
    }

    public static class ReadOnlyValueExtension
    {
        private class ComputedValue : IReadOnlyValue
        {
            private readonly Func<Fix64> m_Getter;

            public ComputedValue(Func<Fix64> getter)
            {
                m_Getter = getter;
            }

            public Fix64 Value => m_Getter();
        }

        /// <summary>
        /// A value that follows self through the function (read again each time).
        /// </summary>
        public static IReadOnlyValue Select(this IReadOnlyValue self, Func<Fix64, Fix64> func)
        {
            return new ComputedValue(() => func(self.Value));
        }

        /// <summary>
        /// A value that follows self and other through the function (read again each time).
        /// </summary>
        public static IReadOnlyValue Zip(this IReadOnlyValue self, IReadOnlyValue other, Func<Fix64, Fix64, Fix64> func)
        {
            return new ComputedValue(() => func(self.Value, other.Value));
        }
    }
}
