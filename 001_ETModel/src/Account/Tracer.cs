namespace ETModel
{
    /// <summary>
    /// Trace channels of the services: Store tells why a store callback was refused, Charge logs
    /// each store callback's parameters while EnableHttpTrace is on (off at the start; set it
    /// from the console).
    /// </summary>
    public static class Tracer
    {
        public static readonly Channel Store = new Channel("Store");

        public static readonly Channel Charge = new Channel("Charge");

        public sealed class Channel
        {
            public string Name { get; }

            public bool EnableHttpTrace { get; set; }

            public Channel(string name)
            {
                Name = name;
            }

            public void Trace(string tag, string text)
            {
                Log.Warning($"{Name} {tag}: {text}");
            }
        }
    }
}
