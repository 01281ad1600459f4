namespace ETModel
{
    /// <summary>
    /// What a lode (mine) table row's upgrade or unlock condition checks (UpgradeType column).
    /// </summary>
    public enum LodeCondType
    {
        None = 0,
        Unlock,
        PlayerLevel,
        CheckLv,
        MaxPower,
    }
}
