namespace ETModel
{
    /// <summary>
    /// A piece of equipment in the role's bag: an item stack (ClassId, IID from the index, "num",
    /// "k" lock) with a level.
    /// </summary>
    public class EquipEns : ItemEns
    {
        public int Level
        {
            get { return GetInt("lv"); }
            set { SetInt("lv", value); }
        }

        /// <summary>
        /// A bag piece has no holder; HeroEquipEns tells from its "er".
        /// </summary>
        public virtual bool IsEquip => false;

        public EquipEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }
    }
}
