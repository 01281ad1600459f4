using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A record of a zone gameplay kept as plain keys: one entity per guid (a role, a legion).
    /// </summary>
    public class ZoneDataEntity : DEntity
    {
        public ZoneDataEntity(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        /// <summary>
        /// The string list under key (a new list when there is none); set it back to save a change.
        /// </summary>
        public List<string> GetStringList(string key)
        {
            return DB.QueryStringList(key, false) ?? new List<string>();
        }
    }

    /// <summary>
    /// The entities of a zone gameplay of one kind, by guid, saved in the common store with the
    /// gameplay's domain.
    /// </summary>
    public abstract class ZoneDataContainer : AGameplayContainer
    {
        protected ZoneDataContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty)
        {
            return new ZoneDataEntity(this, index, db, isDirty);
        }

        public ZoneDataEntity GetEntity(string guid)
        {
            return string.IsNullOrEmpty(guid) ? null : Query<ZoneDataEntity>(guid);
        }

        public ZoneDataEntity GetOrNew(string guid)
        {
            return GetEntity(guid) ?? (ZoneDataEntity)New(guid, new DData());
        }

        /// <summary>
        /// guid → whole data of the entities the filter (if any) accepts.
        /// </summary>
        public DData Export(System.Func<ZoneDataEntity, bool> filter = null)
        {
            DData datas = new DData();
            foreach (DEntity entity in Values)
            {
                if (filter == null || filter((ZoneDataEntity)entity))
                    datas.Set(entity.Index, entity.GetReadOnlyData());
            }
            return datas;
        }
    }
}
