namespace ETModel
{
    /// <summary>
    /// What other players see of the role (name, level, icon, power…). A change is flushed like
    /// any role record and also raised as RoleFigureFulsh, so guild members and the figure
    /// service get it.
    /// </summary>
    public partial class RoleFigure : FigureInfo
    {
        public override string DataKey => "figure";

        public RoleFigure(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public string Name { get => GetString("name", ""); set => SetString("name", value); }

        public int Level { get => GetInt("lv", 1); set => SetInt("lv", value); }

        public int Icon { get => GetInt("icon"); set => SetInt("icon", value); }

        public int Title { get => GetInt("title"); set => SetInt("title", value); }

        public int TitleLevel { get => GetInt("tlv"); set => SetInt("tlv", value); }

        protected internal override async ETTask OnFlush(DData dirty)
        {
            await base.OnFlush(dirty);
            await AsyncEvent.RoleFigureFulsh.Publish(this, dirty);
        }
    }
}
