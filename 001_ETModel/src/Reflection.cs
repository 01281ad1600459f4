using System;

namespace ETModel
{
    /// <summary>
    /// Numeric type rules of C#: which types are numeric and which implicit numeric conversions
    /// exist.
    /// </summary>
    public static class Reflection
    {
        /// <summary>
        /// The integral types, char, float, double and decimal.
        /// </summary>
        public static bool IsNumeric(Type type)
        {
            if (type == null || type.IsEnum)
                return false;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Char:
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True when a value of the numeric type source converts implicitly to target (the same
        /// type included), as the C# implicit numeric conversions say: int to long, char to int,
        /// float to double, but not long to int.
        /// </summary>
        public static bool IsImplictFrom(Type target, Type source)
        {
            if (!IsNumeric(target) || !IsNumeric(source))
                return false;
            TypeCode to = Type.GetTypeCode(target);
            TypeCode from = Type.GetTypeCode(source);
            if (to == from)
                return true;
            switch (from)
            {
                case TypeCode.SByte:
                    return to == TypeCode.Int16 || to == TypeCode.Int32 || to == TypeCode.Int64 || IsFloating(to);
                case TypeCode.Byte:
                    return to == TypeCode.Int16 || to == TypeCode.UInt16 || to == TypeCode.Int32 || to == TypeCode.UInt32
                        || to == TypeCode.Int64 || to == TypeCode.UInt64 || IsFloating(to);
                case TypeCode.Int16:
                    return to == TypeCode.Int32 || to == TypeCode.Int64 || IsFloating(to);
                case TypeCode.UInt16:
                case TypeCode.Char:
                    return (from == TypeCode.Char && to == TypeCode.UInt16) || to == TypeCode.Int32 || to == TypeCode.UInt32
                        || to == TypeCode.Int64 || to == TypeCode.UInt64 || IsFloating(to);
                case TypeCode.Int32:
                    return to == TypeCode.Int64 || IsFloating(to);
                case TypeCode.UInt32:
                    return to == TypeCode.Int64 || to == TypeCode.UInt64 || IsFloating(to);
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return IsFloating(to);
                case TypeCode.Single:
                    return to == TypeCode.Double;
                default:
                    return false;
            }
        }

        private static bool IsFloating(TypeCode code)
        {
            return code == TypeCode.Single || code == TypeCode.Double || code == TypeCode.Decimal;
        }
    }
}
