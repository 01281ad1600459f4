namespace ETModel
{
    /// <summary>
    /// The role's power chip (PowerChipConfig): the level it reached ("lv").
    /// </summary>
    public class PowerChipInfo : IRoleObject
    {
        public override string DataKey => "powerchip";

        public PowerChipInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int Level { get => GetInt("lv"); set => SetInt("lv", value); }
    }
}
