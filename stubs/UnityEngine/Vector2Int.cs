// Stand-in for UnityEngine.Vector2Int: a plain pair of ints (map coordinates).
namespace UnityEngine
{
    public struct Vector2Int
    {
        /// <summary>
        /// In Unity x and y are properties over private fields; here they are plain fields.
        /// </summary>
        public int x;
        public int y;

        public Vector2Int(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public static bool operator ==(Vector2Int a, Vector2Int b) => a.x == b.x && a.y == b.y;

        public static bool operator !=(Vector2Int a, Vector2Int b) => !(a == b);

        public override bool Equals(object other) => other is Vector2Int v && this == v;

        public override int GetHashCode() => x * 49157 ^ y;

        public override string ToString() => $"({x}, {y})";
    }
}
