using System;

/// <summary>
/// Time conversions for the fixed-point battle clock.
/// </summary>
public static class FixHelper
{
    /// <summary>
    /// Seconds to whole milliseconds, rounded to the nearest (0.2 gives 200).
    /// </summary>
    public static int MicroSec(float seconds) => (int)Math.Round(seconds * 1000d);

    public static int MicroSec(Fix64 seconds) => (int)Math.Round((double)(seconds * 1000));
}
