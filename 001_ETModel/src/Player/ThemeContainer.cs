using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The role's themes (time-limited activities) by config id; the theme component's Creator
    /// makes the theme class of each config (none while the component is not there).
    /// </summary>
    public class ThemeContainer : ARoleContainer<Theme>
    {
        public override string DataKey => "themes";

        public ThemeContainer(DDomain domain) : base(domain)
        {
        }

        /// <summary>
        /// The themes walked as index/theme pairs (callers read entry.Value).
        /// </summary>
        public new IEnumerator<KeyValuePair<string, Theme>> GetEnumerator()
        {
            foreach (string index in new List<string>(Keys))
                yield return new KeyValuePair<string, Theme>(index, Get(index));
        }

        protected override DEntity Construct(string index, DData db, bool isDirty)
        {
            return SingleComponent<ThemeComponent>.Instance?.Creator?.Invoke(this, index, db);
        }
    }
}
