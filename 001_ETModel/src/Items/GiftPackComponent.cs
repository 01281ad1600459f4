namespace ETModel
{
    /// <summary>
    /// The pushes of gift packs to the roles of the game server (GiftPackComponentSystem).
    /// </summary>
    public class GiftPackComponent : SingleComponent<GiftPackComponent>
    {
    }
}
