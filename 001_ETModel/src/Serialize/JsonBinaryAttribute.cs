using System;

namespace ETModel
{
    /// <summary>
    /// Marks a type that writes itself in the binary form (AJsonBinary); Index is its type number
    /// there, unique among such types. ConfigComponent registers them with Serializer.Provider.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class JsonBinaryAttribute : BaseAttribute
    {
        public int Index { get; }

        public JsonBinaryAttribute(int index)
        {
            Index = index;
        }
    }
}
