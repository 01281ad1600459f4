/*
 * Declares the category for the Theme/RallyMatchTaskConfig file, which lists RallyMatchTaskConfig
 * rows and publishes itself as a typed static Instance after base EndInit returns.
 */
namespace ETHotfix
{
[ETModel.ConfigAttribute(-1073741568)]
public class RallyMatchTaskConfigCategory : ThemeTaskConfigCategory {
    public new static RallyMatchTaskConfigCategory Instance;

    public override System.Type ConfigType { get { return typeof(RallyMatchTaskConfig); } }

    public override string ConfigFile { get { return "Theme/RallyMatchTaskConfig"; } }

    public override void EndInit()
    {
        base.EndInit();

        Instance = this;
    }

}
}
