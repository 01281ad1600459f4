// Stand-in for UnityEngine.Object: the engine's object base, named by an alias only; nothing on the server derives from it.
namespace UnityEngine
{
    public class Object
    {
    }
}
