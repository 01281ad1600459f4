namespace ETHotfix
{
    /// <summary>
    /// 战机配置: the names the drone tables share (DroneLevelConfig imports them with DroneHelper's).
    /// </summary>
    public static class WeaponConfig
    {
    }
}
