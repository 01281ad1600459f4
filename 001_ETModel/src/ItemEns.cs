/*
 * Represents an inventory item whose amount and lock flag are kept in stored data, while its class
 * id and unique id are fixed once at creation.
 */
using System;

namespace ETModel
{
    public class ItemEns : IRoleEntity
    {
        public static ItemEns Create(DContainer container, string index, DData db, bool isDirty)
        {
            return new ItemEns(container, index, db, isDirty);
        }

        public long IID { get; protected set; }
        public int ClassId { get; protected set; }
        
        public bool Lock
        {
            get
            {
                return GetBoolean("k");
            }
            set
            {
                SetBoolean("k", value);
            }
        }

        /// <summary>
        /// Virtual so a subclass can supply the amount differently; the default reads and writes
        /// the "num" key.
        /// </summary>
        public virtual int Amount
        {
            get
            {
                return GetInt("num");
            }
            set
            {
                SetInt("num", value);
            }
        }

        public ItemEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            // Both identities are captured once here: ClassId from the stored "ClassId" field, and
            // IID from RadixHelper.UID applied to the index.
            ClassId = GetInt("ClassId");
            IID = RadixHelper.UID(Index);
        }
    }
}
