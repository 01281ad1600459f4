// Stand-in for UnityEngine.Vector2: a plain pair of floats (the server only stores effect offsets in it).
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
