namespace ETModel
{
    /// <summary>
    /// Attack kind of a unit (UnitConfig column AtkType). The code spells the physical kind four
    /// ways (Physics, Physical, Physic, Atn) and the magic kind two ways (Magic, Int); each spelling
    /// is the same value.
    /// </summary>
    public enum AtkType
    {
        None = 0,
        Physics = 1,
        Physical = Physics,
        Physic = Physics,
        Atn = Physics,
        Magic = 2,
        Int = Magic,
    }
}
