namespace ETModel
{
    /// <summary>
    /// Whether the throne is injected into another throne (whose Inject names it).
    /// </summary>
    public partial class ThroneEns
    {
        public bool Injected { get => GetBoolean("injd"); set => SetBoolean("injd", value); }
    }
}
