/*
 * Per-role data of the 冰雪躲避球 theme: a ThemeScoreGame that adds one integer, UnitNo, kept under key
 * p9.
 */
namespace ETModel
{
    /// <summary>
    /// 冰雪躲避球
    /// </summary>
    public class DodgeBall : ThemeScoreGame
    {
        public int UnitNo
        {
            get { return GetInt("p9"); }
            set { SetInt("p9", value); }
        }

        public DodgeBall(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
