using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// One of the helpers InformationComponent creates: the checks of the texts players name things
    /// with. Each Verify gives the error key of a refused text, null for one it takes; the first
    /// commit shows no rule of its own beyond that a name is not empty, nor what the flags select.
    /// </summary>
    public partial class PlayerHelper : SingleComponent<PlayerHelper>
    {
        public string VerifyName(string text, bool option, bool option2)
        {
            return string.IsNullOrEmpty(text) ? "Name_Ban" : null;
        }

        public string VerifyTeamName(string text, bool option)
        {
            return string.IsNullOrEmpty(text) ? "Name_Ban" : null;
        }

        public string VerifyLegionName(string text, bool option, bool option2)
        {
            return string.IsNullOrEmpty(text) ? "Name_Ban" : null;
        }

        public string VerifyLegionNotice(string text, bool option)
        {
            return null;
        }

        public string VerifyLegionSlogan(string text, bool option)
        {
            return null;
        }

        public string VerifyHeroComment(string text, bool option)
        {
            return null;
        }

        /// <summary>
        /// A name the word filter's name lists let pass.
        /// </summary>
        public bool IsLegalName(string name)
        {
            return !string.IsNullOrEmpty(name) && WordFilter.I.CheckName(name);
        }
    }
}
