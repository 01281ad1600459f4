/*
 * Represents a holy item record whose ID comes from its index string and whose level lives under
 * the data key "lv".
 */
namespace ETModel
{
    public class HolyItemEns : IRoleEntity
    {
        public static HolyItemEns Create(DContainer container, string index, DData db, bool isDirty)
        {
            return new HolyItemEns(container, index, db, isDirty);
        }
        
        public int ID { get; protected set; }
        public int Level
        {
            get
            {
                return GetInt("lv");
            }
            set
            {
                SetInt("lv", value);
            }
        }
        
        public HolyItemEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            // int.Parse throws a FormatException when the index is not a decimal integer, so
            // indexes for this entity must be numeric.
            ID = int.Parse(m_Index);
        }
    }
}
