/*
 * A read-only contract for anything that can produce a typed value when asked.
 */
namespace NPBehave
{
    public interface ISharedValue<T>
    {
        T GetValue();
    }
}
