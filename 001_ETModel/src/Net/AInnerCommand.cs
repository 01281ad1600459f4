namespace ETModel
{
    /// <summary>
    /// An inner command of another server process, found by MsgID; its reply goes back to the
    /// sender (InnerCommand.Send).
    /// </summary>
    public abstract class AInnerCommand
    {
        public abstract ushort MsgID { get; }

        public abstract ETTask<DData> Handle(DData args);
    }
}
