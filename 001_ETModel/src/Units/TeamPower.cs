namespace ETModel
{
    /// <summary>
    /// The main team's power (TotalPower: its heroes' power, its other units' table power and the
    /// parts' extra power), summed again when a request ends (TeamPowerExtension.FlushDirtyUnit).
    /// </summary>
    public class TeamPower
    {
        public readonly Role Domain;

        public TotalPower TotalPower;

        public TeamPower(Role domain)
        {
            Domain = domain;
        }
    }

    public class TotalPower
    {
        public long Power;
    }
}
