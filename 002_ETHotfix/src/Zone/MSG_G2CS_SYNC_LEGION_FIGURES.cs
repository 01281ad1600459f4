using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A game server syncs the changed figure keys of one of its legions ({"guid", "figure"}); the
    /// zone keeps them for Api.Legion.GetFigure.
    /// </summary>
    public class MSG_G2CS_SYNC_LEGION_FIGURES : AInnerMessage
    {
        public override ushort MsgID => 9015;

        protected override async ETTask Process(DData args)
        {
            string guid = args.QueryString("guid");
            DData figure = args.QueryData("figure");
            if (!string.IsNullOrEmpty(guid) && figure != null)
                Api.Legion.SetFigure(guid, figure);
            await ETTask.CompletedTask;
        }
    }
}
