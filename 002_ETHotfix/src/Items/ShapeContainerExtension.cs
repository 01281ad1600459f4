using ETModel;

namespace ETHotfix
{
    public static class ShapeContainerExtension
    {
        /// <summary>
        /// Role.Awake's step for the shapes; the first commit shows nothing to set up.
        /// </summary>
        public static void Awake(this ShapeContainer self)
        {
        }

        /// <summary>
        /// A shape is unlocked once the role holds it (by shape id).
        /// </summary>
        public static bool IsShapeUnlock(this ShapeContainer self, int shapeId)
        {
            return self.Contains(shapeId);
        }

        /// <summary>
        /// Unlocks the shape the item stands for.
        /// </summary>
        public static ShapeEns AddItemShape(this ShapeContainer self, int classId)
        {
            int shape = ShapesConfigCategory.Instance.GetShape(classId);
            return self.Get(shape) ?? self.New(shape, new DData());
        }
    }
}
