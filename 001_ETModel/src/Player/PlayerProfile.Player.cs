namespace ETModel
{
    public partial class PlayerProfile
    {
        /// <summary>
        /// Whether the bonus of the hero at the index of the recommended team was taken ("rhb":
        /// team id → the taken indexes as bits).
        /// </summary>
        public bool IsRecommendHeroBonusRecived(int id, int index)
        {
            return ((GetData("rhb")?.QueryInt(id.ToString()) ?? 0) & (1 << index)) != 0;
        }
    }
}
