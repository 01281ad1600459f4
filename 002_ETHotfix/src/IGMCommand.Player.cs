using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The part of a GM command that runs on a player of the game server.
    /// </summary>
    public abstract partial class IGMCommand
    {
        public virtual ETTask<DData> Handle(Player player, DData args)
        {
            return ETTask<DData>.FromResult(ResponseUtil.CommonError(ErrType.Data_Error));
        }
    }
}
