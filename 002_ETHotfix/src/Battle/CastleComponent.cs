namespace ETHotfix
{
    /// <summary>
    /// The spots on a castle: a unit of a castle slot stands one step in front of the castle, on
    /// the row its slot gives (two slots a row).
    /// </summary>
    public class CastleComponent : BattleComponent
    {
        public Fix3 GetUnitPos(int slot)
        {
            SubUnit castle = GetParent<BasicUnit>().Unit as SubUnit;
            Fix3 pos = castle.Position;
            pos.x += castle.Forward;
            int row = slot > 100 && slot < 200 ? (slot - 101) / 2 : 0;
            pos.y = ETModel.SingleComponent<MapComponent>.Instance.GetLoadY(row, true, BattleField, false);
            return pos;
        }
    }
}
