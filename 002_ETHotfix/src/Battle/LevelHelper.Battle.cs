using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Level lookups of the battles. A level's id is its chapter * 1000 + its number (chapter 3,
    /// level 12 is 3012); story chapters are those below 1000.
    /// </summary>
    public partial class LevelHelper
    {
        public const int ChapterKey = 1000;

        public int GetLevelKey(int chapter, int level)
        {
            return chapter * ChapterKey + level;
        }

        public LevelConfig GetLevel(int chapter, int level)
        {
            return LevelConfigCategory.Instance.Get(GetLevelKey(chapter, level));
        }

        /// <summary>
        /// A detail row of a level of the chapter (detail ids are unique over all chapters).
        /// </summary>
        public LevelDetailConfig GetDetail(int chapter, int detailId)
        {
            return LevelDetailConfigCategory.Instance.Get(detailId);
        }

        /// <summary>
        /// The chapter of a level id, with its number in the chapter.
        /// </summary>
        public int GetLevelChapter(int levelId, out int level)
        {
            level = levelId % ChapterKey;
            return levelId / ChapterKey;
        }

        /// <summary>
        /// Number of levels of a chapter.
        /// </summary>
        public int GetLevelNum(int chapter)
        {
            int num = 0;
            foreach (LevelConfig config in LevelConfigCategory.Instance.GetAll())
            {
                if (config.Id / ChapterKey == chapter)
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// The last story chapter.
        /// </summary>
        public int MaxBattleChapter
        {
            get
            {
                int max = 0;
                foreach (LevelConfig config in LevelConfigCategory.Instance.GetAll())
                {
                    int chapter = config.Id / ChapterKey;
                    if (chapter < ChapterKey && chapter > max)
                    {
                        max = chapter;
                    }
                }
                return max;
            }
        }

        /// <summary>
        /// The enemy team of a level as a check's "eteam": one slot per unit of its detail rows, at
        /// the row's level (a castle in the castle slot).
        /// </summary>
        public DData GetLevelTeam(LevelConfig config)
        {
            List<DData> slots = new List<DData>();
            int slot = 1;
            foreach (int detailId in config.Detail)
            {
                LevelDetailConfig detail = LevelDetailConfigCategory.Instance.Get(detailId);
                if (detail == null || detail.IsTeam)
                {
                    continue;
                }
                // A castle takes the castle slot (a team's base, e.g. the tactical trial's tutorial team).
                bool castle = UnitConfigCategory.Instance.Get(detail.UnitID)?.UnitType == UnitType.Castle;
                for (int i = 0; i < detail.Num; i++)
                {
                    slots.Add(new DData("Slot", castle ? TeamData.CastleSlot : slot++, "UnitId", detail.UnitID, "Level", detail.Level > 0 ? detail.Level : config.Id % ChapterKey));
                }
            }
            return new DData("team", new DData("TeamType", (int)TeamType.Tower, "SlotInfos", slots));
        }
    }
}
