namespace ETModel
{
    /// <summary>
    /// A one-way inner message of another server process (InnerCommand.Post), found by MsgID.
    /// </summary>
    public abstract class AInnerMessage
    {
        public abstract ushort MsgID { get; }

        protected abstract ETTask Process(DData args);

        public ETTask Run(DData args)
        {
            return Process(args);
        }
    }
}
