namespace ETModel
{
    public partial class Role
    {
        /// <summary>
        /// The role's id (its Guid).
        /// </summary>
        public long Id => Guid;

        public long CreateTime => Profile.CreateTime;

        /// <summary>
        /// The dist (game server) the role is kept on.
        /// </summary>
        public long DomainZone() => App.DistId;

        /// <summary>
        /// What changed in the role and is not saved yet, for the client: the data key of each
        /// changed record with its data, and of each container with its changed entities.
        /// </summary>
        public DData ExportToUpdate()
        {
            DData update = new DData();
            foreach (DObject obj in Objects)
            {
                if (obj.IsDirty)
                    update.Set(obj.DataKey, obj.GetReadOnlyData());
            }
            foreach (DContainer container in Containers)
            {
                DData changed = null;
                foreach (DEntity entity in container.Values)
                {
                    if (entity.IsDirty)
                        (changed ??= new DData()).Set(entity.Index, entity.GetReadOnlyData());
                }
                if (changed != null)
                    update.Set(container.DataKey, changed);
            }
            return update;
        }
    }
}
