namespace ETHotfix
{
    /// <summary>
    /// Unit is 0, so a zero value selects the unit bonus.
    /// </summary>
    public class KuroshioAdditionType
    {
        //角色属性加成
        public const int Unit = 0;
        //种族属性加成
        public const int Race = 1;
    }
}
