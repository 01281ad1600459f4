namespace ETHotfix
{
    /// <summary>
    /// A unit's health bar on a client; the server never adds one.
    /// </summary>
    public class UnitBarComponent : BattleComponent
    {
        public bool IsShow { get; private set; }

        public void ShowBar(bool isShow)
        {
            IsShow = isShow;
        }
    }
}
