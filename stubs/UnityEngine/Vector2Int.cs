// Stand-in for UnityEngine.Vector2Int: a plain pair of ints (map coordinates).
namespace UnityEngine
{
    public struct Vector2Int
    {
        public int x;
        public int y;

        public Vector2Int(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
