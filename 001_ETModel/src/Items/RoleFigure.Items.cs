namespace ETModel
{
    /// <summary>
    /// The artifacts and relics the role shows with its figure, each packed as (id, star or level)
    /// (CollectionConfig/RelicConfig.BuildFigure); 0 marks an empty slot.
    /// </summary>
    public partial class RoleFigure
    {
        public int[] Artifacts { get => GetIntArray("arts"); set => Set("arts", value); }

        public int[] Relics { get => GetIntArray("rels"); set => Set("rels", value); }
    }
}
