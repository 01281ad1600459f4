/*
 * Indexes story config rows by chapter and level when the config loads, then answers lookups from
 * those indexes. OnInitialized walks every row once, skips disabled ones, and fills three
 * structures in step. The first is the chapter list. The second maps each chapter to its levels.
 * The third maps chapter and level to story entries, where each entry is a DData holding StoryId
 * and the two battle flags. IsHaveStory reads the first two structures. The Get methods index the
 * third directly, so they expect a chapter and level that IsHaveStory accepts.
 */
namespace ETHotfix
{
    using System.Collections.Generic;
    using ETModel;

    [Config(ETModel.ConfigType.Server)]
    public class StoryConfigCategory : ACategory<StoryConfig>
    {
        #region Member Fields

        /// <summary>
        /// Chapters with at least one enabled row, in first-seen order; IsHaveStory checks this
        /// list before it reads m_StoryLevelDict.
        /// </summary>
        private List<int> m_StoryChapterList;
        /// <summary>
        /// Chapter to levels. One entry is added per row, so a level with two stories is listed
        /// twice, and Contains lookups work the same either way.
        /// </summary>
        private Dictionary<int, List<int>> m_StoryLevelDict;
        /// <summary>
        /// Chapter to level to story entries, kept in the order dict yields the rows.
        /// </summary>
        private Dictionary<int, Dictionary<int, List<DData>>> m_StoryDict;

        /// <summary>
        /// Assigned in EndInit; it stays null until base.EndInit has returned.
        /// </summary>
        public static StoryConfigCategory Instance;
        #endregion

        #region Methods

        protected override void OnInitialized()
        {
            base.OnInitialized();

            m_StoryChapterList = new List<int>();
            m_StoryLevelDict = new Dictionary<int, List<int>>();
            m_StoryDict = new Dictionary<int, Dictionary<int, List<DData>>>();

            //这里有一定的重复，为了对应windows版剧情编辑器的双列结构的剧情，所以重复写
            dict.Foreach((key, value) => 
            {
                // Disabled rows enter none of the three indexes, so their chapter and level look
                // as if they have no story.
                if (value.Disable)
                {
                    return false;
                }
                
                if (!m_StoryChapterList.Contains(value.Chapter))
                {
                    m_StoryChapterList.Add(value.Chapter);
                }

                if (!m_StoryLevelDict.ContainsKey(value.Chapter))
                {
                    List<int> levels = new List<int>();
                    levels.Add(value.Level);
                    m_StoryLevelDict.Add(value.Chapter, levels);
                }
                else if(m_StoryLevelDict.ContainsKey(value.Chapter))
                {
                    m_StoryLevelDict[value.Chapter].Add(value.Level);
                }

                // First row seen for this chapter: create its level map with a one-entry list for
                // this level.
                if (!m_StoryDict.ContainsKey(value.Chapter))
                {
                    Dictionary<int, List<DData>> storys = new Dictionary<int, List<DData>>();
                    

                    List<DData> stories = new List<DData>();
                    DData story = new DData();
                    story.Add("IsBattleStart", value.IsBattleStart);
                    story.Add("IsBattleEnd", value.IsBattleEnd);
                    story.Add("StoryId", value.StoryId);
                    stories.Add(story);
                    storys.Add(value.Level, stories);

                    m_StoryDict.Add(value.Chapter, storys);
                }
                else if(m_StoryDict.ContainsKey(value.Chapter))
                {
                    

                    // First row for this level in a chapter that already exists: start its list
                    // and return early, so the append below does not add the same entry a second
                    // time.
                    if (!m_StoryDict[value.Chapter].ContainsKey(value.Level))
                    {
                        List<DData> stories1 = new List<DData>();
                        DData story1 = new DData();
                        story1.Add("IsBattleStart", value.IsBattleStart);
                        story1.Add("IsBattleEnd", value.IsBattleEnd);
                        story1.Add("StoryId", value.StoryId);
                        stories1.Add(story1);

                        m_StoryDict[value.Chapter].Add(value.Level, stories1);
                        return false;
                    }

                    DData story2 = new DData();
                    story2.Add("IsBattleStart", value.IsBattleStart);
                    story2.Add("IsBattleEnd", value.IsBattleEnd);
                    story2.Add("StoryId", value.StoryId);
                    m_StoryDict[value.Chapter][value.Level].Add(story2);
                }

                return false;
            });
        }

        /// <summary>
        /// Checking the chapter list first keeps the indexer on m_StoryLevelDict from throwing for
        /// an unknown chapter. Both structures are filled in the same pass, so any chapter in the
        /// list also has a levels key.
        /// </summary>
        public bool IsHaveStory(int chapter, int level)
        {
            if (!m_StoryChapterList.Contains(chapter))
            {
                return false;
            }

            if (m_StoryLevelDict[chapter].Contains(level))
            {
                return true;
            }
            
            return false;
        }


        /// <summary>
        /// Returns the stored list itself. Throws KeyNotFoundException when the chapter or level
        /// has no enabled row, so call IsHaveStory first.
        /// </summary>
        public List<DData> GetStory(int chapter, int level)
        {
            return m_StoryDict[chapter][level];
        }

        /// <summary>
        /// Collects the StoryId of every entry at that level, in stored order; the result is empty
        /// only if the list is.
        /// </summary>
        public List<string> GetStoryId(int chapter, int level)
        {
            List<DData> stories = m_StoryDict[chapter][level];
            List<string> storyIds = new List<string>();
            for (int i = 0; i < stories.Count; i++)
            {
                storyIds.Add(stories[i]["StoryId"].ToString());
            }
            
            return storyIds;
        }
        /// <summary>
        /// Returns the StoryId of the first entry flagged IsBattleStart, or null when no entry is
        /// flagged. With two flagged rows, only the one stored earlier is ever returned.
        /// </summary>
        public string GetBattleStartStory(int chapter, int level)
        {
            List<DData> stories = m_StoryDict[chapter][level];
            for (int i = 0; i < stories.Count; i++)
            {
                if((bool)stories[i]["IsBattleStart"])
                {
                    return stories[i]["StoryId"].ToString();
                }
            }

            return null;
        }
        /// <summary>
        /// Same scan as GetBattleStartStory, but it tests the IsBattleEnd flag instead.
        /// </summary>
        public string GetBattleEndStory(int chapter, int level)
        {
            List<DData> stories = m_StoryDict[chapter][level];
            for (int i = 0; i < stories.Count; i++)
            {
                if ((bool)stories[i]["IsBattleEnd"])
                {
                    return stories[i]["StoryId"].ToString();
                }
            }

            return null;
        }
        #endregion

        public override System.Type ConfigType
        {
            get
            { 
                return typeof(StoryConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "StoryConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();

            Instance = this;
        }
    }
}
