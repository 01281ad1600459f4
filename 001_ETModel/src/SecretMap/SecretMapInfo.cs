using UnityEngine;

namespace ETModel
{
    /// <summary>
    /// 秘境: the role's secret map. Chapter is the chapter it plays; each chapter's own data
    /// ("cpts" → chapter) holds the map played in it ("Map", the first map until it moves on), the
    /// role's position on that map ("Pos", a SecretMapLvInfo.Vec2Int; the map's birth node until
    /// it moves) and the chapter's finish value ("Finish"). Archieves holds the archive rewards
    /// taken (config id → 1); UnlockChapter the highest chapter opened.
    /// </summary>
    public class SecretMapInfo : IRoleObject
    {
        public const int FinishMax = 100;

        public override string DataKey => "secretmap";

        public SecretMapInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int Chapter { get => GetInt("cpt", 1); set => SetInt("cpt", value); }

        public int UnlockChapter { get => GetInt("ulk"); set => SetInt("ulk", value); }

        public DData Archieves { get => GetData("arc"); set => SetData("arc", value); }

        public DData ChapterData => GetChapterData(Chapter);

        public int Map => ChapterData.QueryInt("Map");

        public Vector2Int Coordinate
        {
            get
            {
                DData chapterData = ChapterData;
                if (chapterData.ContainsKey("Pos"))
                    return SecretMapLvInfo.Int2Vec(chapterData.QueryInt("Pos"));
                return SecretMapInfoExtension.GetLvInfo?.Invoke(Chapter, Map)?.Birth ?? default;
            }
        }

        public int FinishValue => GetFinishValue(Chapter);

        /// <summary>
        /// The data of a chapter; a chapter not played yet gets its first map (not saved until
        /// SetChapterData).
        /// </summary>
        public DData GetChapterData(int chapter)
        {
            return GetData("cpts")?.QueryData(chapter.ToString()) ?? new DData("Map", 1);
        }

        public void SetChapterData(int chapter, DData data)
        {
            DData chapters = GetData("cpts") ?? new DData();
            chapters.SetData(chapter.ToString(), data);
            SetData("cpts", chapters);
        }

        public int GetFinishValue(int chapter)
        {
            return GetChapterData(chapter).QueryInt("Finish");
        }

        public bool IsRecArchieve(int id)
        {
            return Archieves?.QueryInt(id.ToString()) > 0;
        }

        /// <summary>
        /// Battles of the chapter may be jumped (their result given at once) once the chapter
        /// was finished (its finish value reached FinishMax).
        /// </summary>
        public bool IsUnlockJump()
        {
            return FinishValue >= FinishMax;
        }
    }
}
