namespace ETHotfix
{
    /// <summary>
    /// Reasons of an HP change, passed as the cure type string of UnitLifeComponent.DoCure.
    /// </summary>
    public static class E_HPChangeReason
    {
        public const string None = "None";
    }
}
