/*
 * Comparison, equality and hashing are plain long operations on the raw bits, while multiply and
 * divide widen to Int128 so the 64 fraction bits of the intermediate fit. Values leave through
 * ToLong, which truncates toward zero, or through double, which keeps only 53 significant bits of
 * a large raw value.
 */
using System;
using System.Globalization;

/// <summary>
/// A fixed-point number, Q31.32 in a long: the value times 2^32. Arithmetic gives the same bits on
/// every machine, so battle and table values agree between client and server. Conversions from int
/// and long are exact; from float and double they round to the nearest step of 2^-32. int_value
/// and the explicit casts to int and long drop the fraction toward zero, as (int) of a float does.
/// </summary>
[Serializable]
public struct Fix64 : IEquatable<Fix64>, IComparable<Fix64>, IComparable, IConvertible
{
    public const int FRACTIONAL_BITS = 32;

    /// <summary>
    /// 2^32 is the raw value of 1; a raw step of 1 is 2^-32, about 2.3e-10.
    /// </summary>
    private const long ONE = 1L << FRACTIONAL_BITS;

    private readonly long m_RawValue;

    public static readonly Fix64 zero = new Fix64(0L);

    public static readonly Fix64 one = new Fix64(ONE);

    public static readonly Fix64 hundred = new Fix64(100 * ONE);

    /// <summary>
    /// Raw long.MaxValue is just under 2^31 = 2147483648; MinValue is exactly -2^31.
    /// </summary>
    public static readonly Fix64 MaxValue = new Fix64(long.MaxValue);

    public static readonly Fix64 MinValue = new Fix64(long.MinValue);

    private Fix64(long rawValue)
    {
        m_RawValue = rawValue;
    }

    /// <summary>
    /// The raw Q31.32 bits.
    /// </summary>
    public long internal_value => m_RawValue;

    /// <summary>
    /// The integer part, the fraction dropped toward zero.
    /// </summary>
    public int int_value => (int)ToLong();

    public float flt_value => (float)ToDouble();

    public static Fix64 FromRaw(long rawValue) => new Fix64(rawValue);

    public static Fix64 New(int value) => new Fix64((long)value << FRACTIONAL_BITS);

    /// <summary>
    /// Exact only for values from -2^31 to 2^31 - 1, the integers Q31.32 holds.
    /// </summary>
    public static Fix64 New(long value) => new Fix64(value << FRACTIONAL_BITS);

    public static Fix64 New(float value) => New((double)value);

    /// <summary>
    /// Math.Round breaks ties to even; the checked cast throws OverflowException when value times
    /// 2^32 falls outside long.
    /// </summary>
    public static Fix64 New(double value) => new Fix64(checked((long)Math.Round(value * ONE)));

    public static Fix64 New(Fix64 value) => value;

    /// <summary>
    /// Clearing the 32 fraction bits rounds toward minus infinity: -1.5 becomes -2, where int_value
    /// gives -1.
    /// </summary>
    public static Fix64 Floor(Fix64 value) => new Fix64(value.m_RawValue & ~(ONE - 1));

    public static Fix64 Abs(Fix64 value) => value.m_RawValue < 0 ? new Fix64(-value.m_RawValue) : value;

    public static Fix64 Min(Fix64 a, Fix64 b) => a.m_RawValue <= b.m_RawValue ? a : b;

    private long ToLong()
    {
        // >> rounds toward minus infinity; a negative value with a fraction goes one step back up.
        long whole = m_RawValue >> FRACTIONAL_BITS;
        // -1.5 has raw -3·2^31: the shift gives -2, and the fraction bits are set, so the result
        // is -1.
        if (m_RawValue < 0 && (m_RawValue & (ONE - 1)) != 0)
            ++whole;
        return whole;
    }

    private double ToDouble() => (double)m_RawValue / ONE;

    #region Operators

    public static implicit operator Fix64(int value) => New(value);

    public static implicit operator Fix64(long value) => New(value);

    public static implicit operator Fix64(float value) => New(value);

    public static implicit operator Fix64(double value) => New(value);

    /// <summary>
    /// ToLong lies in -2^31..2^31-1 after the 32-bit shift, so the int cast loses nothing.
    /// </summary>
    public static explicit operator int(Fix64 value) => value.int_value;

    public static explicit operator long(Fix64 value) => value.ToLong();

    public static explicit operator float(Fix64 value) => value.flt_value;

    public static explicit operator double(Fix64 value) => value.ToDouble();

    public static Fix64 operator +(Fix64 a, Fix64 b) => new Fix64(a.m_RawValue + b.m_RawValue);

    public static Fix64 operator -(Fix64 a, Fix64 b) => new Fix64(a.m_RawValue - b.m_RawValue);

    public static Fix64 operator -(Fix64 a) => new Fix64(-a.m_RawValue);

    /// <summary>
    /// The Int128 product carries 64 fraction bits, and shifting by 32 returns to Q31.32, dropping
    /// the rest toward minus infinity: 1.5 × 2 gives 3·2^64 &gt;&gt; 32 = 3·2^32, which is 3.
    /// </summary>
    public static Fix64 operator *(Fix64 a, Fix64 b) => new Fix64((long)(((Int128)a.m_RawValue * b.m_RawValue) >> FRACTIONAL_BITS));

    public static Fix64 operator /(Fix64 a, Fix64 b)
    {
        if (b.m_RawValue == 0)
            throw new DivideByZeroException();
        // Shifting a up by 32 before dividing keeps 32 fraction bits in the quotient, cut toward
        // zero: 1 / 3 gives 2^64 / (3·2^32) = 1431655765 raw, about 0.3333333333.
        return new Fix64((long)(((Int128)a.m_RawValue << FRACTIONAL_BITS) / b.m_RawValue));
    }

    /// <summary>
    /// Both raw values share the 2^32 scale, so their long remainder is the fixed-point remainder;
    /// its sign follows a, and a zero b throws DivideByZeroException.
    /// </summary>
    public static Fix64 operator %(Fix64 a, Fix64 b) => new Fix64(a.m_RawValue % b.m_RawValue);

    public static bool operator ==(Fix64 a, Fix64 b) => a.m_RawValue == b.m_RawValue;

    public static bool operator !=(Fix64 a, Fix64 b) => a.m_RawValue != b.m_RawValue;

    public static bool operator <(Fix64 a, Fix64 b) => a.m_RawValue < b.m_RawValue;

    public static bool operator >(Fix64 a, Fix64 b) => a.m_RawValue > b.m_RawValue;

    public static bool operator <=(Fix64 a, Fix64 b) => a.m_RawValue <= b.m_RawValue;

    public static bool operator >=(Fix64 a, Fix64 b) => a.m_RawValue >= b.m_RawValue;

    #endregion

    public bool Equals(Fix64 other) => m_RawValue == other.m_RawValue;

    public override bool Equals(object obj) => obj is Fix64 other && Equals(other);

    public override int GetHashCode() => m_RawValue.GetHashCode();

    public int CompareTo(Fix64 other) => m_RawValue.CompareTo(other.m_RawValue);

    public int CompareTo(object obj) => obj is Fix64 other ? CompareTo(other) : throw new ArgumentException("not a Fix64");

    /// <summary>
    /// Formatted from the double with at most ten decimals: New(0.1) prints 0.1000000001, because
    /// its raw value is 429496730.
    /// </summary>
    public override string ToString() => ToDouble().ToString("0.##########", CultureInfo.InvariantCulture);

    #region IConvertible (so DData and JSON read a Fix64 as a number)

    public TypeCode GetTypeCode() => TypeCode.Double;

    bool IConvertible.ToBoolean(IFormatProvider provider) => m_RawValue != 0;

    char IConvertible.ToChar(IFormatProvider provider) => throw new InvalidCastException();

    /// <summary>
    /// Each narrowing takes the integer part toward zero and throws OverflowException when it does
    /// not fit: 300.7 to byte throws, and -0.5 to ulong gives 0.
    /// </summary>
    sbyte IConvertible.ToSByte(IFormatProvider provider) => checked((sbyte)ToLong());

    byte IConvertible.ToByte(IFormatProvider provider) => checked((byte)ToLong());

    short IConvertible.ToInt16(IFormatProvider provider) => checked((short)ToLong());

    ushort IConvertible.ToUInt16(IFormatProvider provider) => checked((ushort)ToLong());

    int IConvertible.ToInt32(IFormatProvider provider) => checked((int)ToLong());

    uint IConvertible.ToUInt32(IFormatProvider provider) => checked((uint)ToLong());

    long IConvertible.ToInt64(IFormatProvider provider) => ToLong();

    ulong IConvertible.ToUInt64(IFormatProvider provider) => checked((ulong)ToLong());

    float IConvertible.ToSingle(IFormatProvider provider) => flt_value;

    double IConvertible.ToDouble(IFormatProvider provider) => ToDouble();

    /// <summary>
    /// Dividing in decimal keeps more digits of the fraction than double does.
    /// </summary>
    decimal IConvertible.ToDecimal(IFormatProvider provider) => (decimal)m_RawValue / ONE;

    DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new InvalidCastException();

    string IConvertible.ToString(IFormatProvider provider) => ToString();

    /// <summary>
    /// Other targets go through Convert from double, which rounds to nearest: 2.7 to int gives 3
    /// here but 2 through ToInt32.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider) =>
            conversionType == typeof(Fix64) ? this : Convert.ChangeType(ToDouble(), conversionType, provider);

    #endregion
}
