namespace ETModel
{
    /// <summary>
    /// An entity in a role's container (a class despite its name). The player model adds the
    /// Domain typed as its Role (a partial part of this class).
    /// </summary>
    public abstract partial class IRoleEntity : DEntity
    {
        protected IRoleEntity(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }
    }
}
