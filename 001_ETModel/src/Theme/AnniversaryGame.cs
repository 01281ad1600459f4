/*
 * A ThemeBoss record that adds three integer values, kept under keys p7, p8 and p9 of its data;
 * each setter writes back through SetInt.
 */
namespace ETModel
{
    /// <summary>
    /// 周年游戏（阵营BOSS）
    /// </summary>
    public class AnniversaryGame : ThemeBoss
    {
        public int Camp
        {
            get { return GetInt("p7"); }
            set { SetInt("p7", value); }
        }

        public int JoinStage
        {
            get { return GetInt("p8"); }
            set { SetInt("p8", value); }
        }

        public int RoundScore
        {
            get { return GetInt("p9"); }
            set { SetInt("p9", value); }
        }

        public AnniversaryGame(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
