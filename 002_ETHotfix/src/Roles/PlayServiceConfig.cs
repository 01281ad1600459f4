namespace ETHotfix
{
    /// <summary>
    /// 玩法服务: one play service (Id, PlayServiceType) and the GameArea process (AppId) that runs
    /// it, one entry of the cluster's Data/Cluster/PlayService.json.
    /// </summary>
    public class PlayServiceConfig
    {
        public int Id;

        public int AppId;
    }
}
