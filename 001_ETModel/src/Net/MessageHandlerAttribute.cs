namespace ETModel
{
    /// <summary>
    /// Marks the inner handlers of a scene family (SceneType.Zone). Handlers are found by their
    /// base class, with or without it.
    /// </summary>
    public class MessageHandlerAttribute : BaseAttribute
    {
        public SceneType Type { get; }

        public MessageHandlerAttribute(SceneType type)
        {
            Type = type;
        }
    }
}
