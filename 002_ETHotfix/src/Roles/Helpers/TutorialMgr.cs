using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// One of the helpers InformationComponent creates; its members come with the callers that name
    /// them (partial).
    /// </summary>
    public partial class TutorialMgr : SingleComponent<TutorialMgr>
    {
    }
}
