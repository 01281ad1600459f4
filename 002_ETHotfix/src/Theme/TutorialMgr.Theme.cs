using System;

namespace ETHotfix
{
    /// <summary>
    /// The tutorial keys the mini-games read by name (PlayerProfile.GetTutorialFinish(string)).
    /// </summary>
    public partial class TutorialMgr
    {
        /// <summary>
        /// The names the first commit reads; a name's type is its place here plus one, so the
        /// flags of a name stay where they are as names are appended.
        /// </summary>
        private static readonly string[] s_TypeKeys = { "PaperKite", "DodgeBall" };

        /// <summary>
        /// The tutorial type of the name; 0 (no tutorial) for a name not listed.
        /// </summary>
        public int GetTypeKey(string key)
        {
            return Array.IndexOf(s_TypeKeys, key) + 1;
        }
    }
}
