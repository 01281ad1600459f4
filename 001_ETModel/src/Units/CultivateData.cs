namespace ETModel
{
    /// <summary>
    /// The role's cultivation: the attribute groups every unit of the role shares (parts, dress,
    /// appellation, vip, bless, drone…), rebuilt by the hotfix's CultivateDataExtension.
    /// </summary>
    public class CultivateData
    {
        public readonly Role Domain;

        public readonly AttrGroups Groups = AttrGroups.Create((attr, value) => { }, false);

        public CultivateData(Role domain)
        {
            Domain = domain;
        }
    }
}
