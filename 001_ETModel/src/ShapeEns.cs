/*
 * Stores a shape's star under "st" and sets ClassId from the numeric entity index when created.
 * Create forwards the caller's dirty flag to the constructor.
 */
namespace ETModel
{
    /// <summary>
    /// 形态数据
    /// </summary>
    public class ShapeEns : IRoleEntity
    {
        /// <summary>
        /// 形态层数
        /// </summary>
        public const int LayerLevel = 9;
        /// <summary>
        /// 形态星级
        /// </summary>
        public int Star
        {
            get { return GetInt("st"); }
            set { SetInt("st", value); }
        }

        /// <summary>
        /// 类型ID
        /// </summary>
        public int ClassId
        {
            get;
            protected set;
        }

        public ShapeEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            // int.Parse throws on an index that is not a decimal integer.
            ClassId = int.Parse(Index);
        }

        public static ShapeEns Create(DContainer container, string index, DData db, bool isDirty)
        {
            return new ShapeEns(container, index, db, isDirty);
        }
    }
}
