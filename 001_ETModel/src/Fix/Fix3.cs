/*
 * Each operation acts on x, y and z separately through Fix64 arithmetic, so results keep its
 * machine-independent bits and its rounding in each part.
 */
using System;

/// <summary>
/// A position or offset of three Fix64 parts.
/// </summary>
[Serializable]
public struct Fix3 : IEquatable<Fix3>
{
    public Fix64 x;

    public Fix64 y;

    public Fix64 z;

    public static readonly Fix3 zero = new Fix3(Fix64.zero, Fix64.zero, Fix64.zero);

    public static readonly Fix3 one = new Fix3(Fix64.one, Fix64.one, Fix64.one);

    public Fix3(Fix64 x, Fix64 y, Fix64 z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    /// <summary>
    /// A flat point: z is zero.
    /// </summary>
    public static Fix3 New(Fix64 x, Fix64 y) => new Fix3(x, y, Fix64.zero);

    public static Fix3 New(Fix64 x, Fix64 y, Fix64 z) => new Fix3(x, y, z);

    public static Fix3 operator +(Fix3 a, Fix3 b) => new Fix3(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Fix3 operator -(Fix3 a, Fix3 b) => new Fix3(a.x - b.x, a.y - b.y, a.z - b.z);

    public static Fix3 operator -(Fix3 a) => new Fix3(-a.x, -a.y, -a.z);

    public static Fix3 operator *(Fix3 a, Fix64 b) => new Fix3(a.x * b, a.y * b, a.z * b);

    /// <summary>
    /// Scaling commutes, so this reuses the Fix3 * Fix64 form.
    /// </summary>
    public static Fix3 operator *(Fix64 a, Fix3 b) => b * a;

    /// <summary>
    /// A zero b throws DivideByZeroException from Fix64 division, starting with x.
    /// </summary>
    public static Fix3 operator /(Fix3 a, Fix64 b) => new Fix3(a.x / b, a.y / b, a.z / b);

    public static bool operator ==(Fix3 a, Fix3 b) => a.Equals(b);

    public static bool operator !=(Fix3 a, Fix3 b) => !a.Equals(b);

    /// <summary>
    /// Exact raw-bit equality on all three parts, with no tolerance, so values that are nearly
    /// equal still differ.
    /// </summary>
    public bool Equals(Fix3 other) => x == other.x && y == other.y && z == other.z;

    public override bool Equals(object obj) => obj is Fix3 other && Equals(other);

    public override int GetHashCode() => HashCode.Combine(x, y, z);

    /// <summary>
    /// Each part prints with at most ten decimals, e.g. (1.5, 0, -2).
    /// </summary>
    public override string ToString() => $"({x}, {y}, {z})";
}
