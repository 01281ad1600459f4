/*
 * Reads a YummyDrawLevelConfig row's columns on first access: each getter runs Initialize, which
 * fills all ten fields at once and returns false on later calls once the row is initialized.
 * Scalar columns come from QueryInt and the four food columns from QueryIntArrayS, as
 * ThemeHeroFavorConfig's HeroList does.
 */
namespace ETHotfix
{
    /// <summary>
    /// The columns of a Theme/YummyDrawLevelConfig row (the generated half the first commit lacks):
    /// group and level, the two items given per throw, and the food items with their weights and amount
    /// bounds.
    /// </summary>
    public partial class YummyDrawLevelConfig
    {
        /// <summary>
        /// Protected backing fields: a value written through a setter before the row is initialized
        /// is overwritten, since the next getter call runs Initialize and reads every column.
        /// </summary>
        protected int m_Group;
        protected int m_Level;
        protected int m_Item1;
        protected int m_Num1;
        protected int m_Item2;
        protected int m_Num2;
        protected int[] m_Foods;
        protected int[] m_FoodProps;
        protected int[] m_FoodLower;
        protected int[] m_FoodUpper;

        public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public int Level { get { Initialize(); return m_Level; } protected set { m_Level = value; } }
        public int Item1 { get { Initialize(); return m_Item1; } protected set { m_Item1 = value; } }
        public int Num1 { get { Initialize(); return m_Num1; } protected set { m_Num1 = value; } }
        public int Item2 { get { Initialize(); return m_Item2; } protected set { m_Item2 = value; } }
        public int Num2 { get { Initialize(); return m_Num2; } protected set { m_Num2 = value; } }
        /// <summary>
        /// The array getters hand out the stored array itself, not a copy, so changing an element
        /// changes the row for every later caller.
        /// </summary>
        public int[] Foods { get { Initialize(); return m_Foods; } protected set { m_Foods = value; } }
        public int[] FoodProps { get { Initialize(); return m_FoodProps; } protected set { m_FoodProps = value; } }
        public int[] FoodLower { get { Initialize(); return m_FoodLower; } protected set { m_FoodLower = value; } }
        public int[] FoodUpper { get { Initialize(); return m_FoodUpper; } protected set { m_FoodUpper = value; } }

        public override bool Initialize()
        {
            if (m_Initialized) return false;
            m_Group = QueryInt("Group");
            m_Level = QueryInt("Level");
            m_Item1 = QueryInt("Item1");
            m_Num1 = QueryInt("Num1");
            m_Item2 = QueryInt("Item2");
            m_Num2 = QueryInt("Num2");
            // The four food arrays are read one after another and the code does not compare their
            // lengths, so any use that pairs them by index relies on the table keeping them
            // aligned.
            m_Foods = QueryIntArrayS("Foods");
            m_FoodProps = QueryIntArrayS("FoodProps");
            m_FoodLower = QueryIntArrayS("FoodLower");
            m_FoodUpper = QueryIntArrayS("FoodUpper");
            return base.Initialize();
        }
    }
}
