using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The part of a GM command that runs on a play service of a GameArea process (104).
    /// </summary>
    public abstract partial class IGMCommand
    {
        public virtual ETTask<DData> ProcessArea(PlayServiceConfig service, DData args)
        {
            return ETTask<DData>.FromResult(ResponseUtil.CommonError(ErrType.Data_Error));
        }
    }
}
