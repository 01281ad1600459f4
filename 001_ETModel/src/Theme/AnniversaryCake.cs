/*
 * A Theme record with one value of its own, Layer, read and written as an integer under key p1 of
 * the theme data.
 */
namespace ETModel
{
    /// <summary>
    /// 周年蛋糕
    /// </summary>
    public class AnniversaryCake : Theme
    {
        public int Layer
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public AnniversaryCake(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
