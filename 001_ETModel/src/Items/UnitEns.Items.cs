namespace ETModel
{
    /// <summary>
    /// The emblems a unit wears (by iid; 0 for an empty slot), "es1" and "es2".
    /// </summary>
    public partial class UnitEns
    {
        public long EmblemSlot1 { get => GetLong("es1"); set => SetLong("es1", value); }

        public long EmblemSlot2 { get => GetLong("es2"); set => SetLong("es2", value); }
    }
}
