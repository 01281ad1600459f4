// Stand-in for UnityEngine.Mathf: only the Max/Min/Clamp overloads the server code calls.
namespace UnityEngine
{
    public static class Mathf
    {
        public static int Max(int a, int b)
        {
            return a > b ? a : b;
        }

        public static int Min(int a, int b)
        {
            return a < b ? a : b;
        }

        public static int Clamp(int value, int min, int max)
        {
            if (value < min)
            {
                return min;
            }
            return value > max ? max : value;
        }
    }
}
