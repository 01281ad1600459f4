namespace ETModel
{
    /// <summary>
    /// A type that writes its own fields, in a fixed order, in the binary form.
    /// </summary>
    public abstract class AJsonBinary<T> where T : AJsonBinary<T>
    {
        public abstract void Deserialize(BufferReader reader);

        public abstract void Serialize(BufferWriter writer);
    }
}
