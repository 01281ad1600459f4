namespace ETModel
{
    /// <summary>
    /// The role's hero poetry: the chapter rewards claimed for each hero (flags by chapter, one
    /// word list per hero under "cr&lt;hero&gt;").
    /// </summary>
    public class HeroPoetryInfo : IRoleObject
    {
        public override string DataKey => "heropoetry";

        public HeroPoetryInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public bool CheckChapterRewardBit(int hero, int chapter) => new BitFlagValue("cr" + hero, 1).Check(this, chapter);
    }
}
