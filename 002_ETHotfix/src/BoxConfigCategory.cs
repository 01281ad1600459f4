/*
 * Loads the box table and groups its rows by Type into BoxGroupConfig objects. It keeps several
 * indexes over those groups: by Type, by chip id, the GOLIN list, and time boxes keyed by the
 * ClassId of their first row. OnInitialized builds these indexes in one pass over the rows that
 * pass the channel filter, then sorts GolinBoxList, and EndInit publishes the category through the
 * static Instance. Validate cross-checks BOX items in ItemConfigCategory against the groups and
 * checks random-limit record ids. Several lookups return null, 0 or an empty list when a Type or
 * key is absent.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(AsArray.EnableReadValue)]
    public class BoxConfigCategory : ACategory<BoxConfig>
    {
        /// <summary>
        /// Maps a ClassId to the Ids of TIME_DAY or TIME_MONTH groups whose first row has that
        /// ClassId; each group Id appears once per list.
        /// </summary>
        private Dictionary<int, List<int>> m_TimeBoxs;
        public static BoxConfigCategory Instance;
        //<summary>
        //根据当前渠道加载相应的宝箱配置,需要加载的放在首位，索引0的宝箱课进行抽取，其他的仅预览，如神装
        //</summary>
        public List<BoxGroupConfig> GolinBoxList { get; private set; }

        protected override void OnInitialized()
        {
            //代码初始化列表
            GolinBoxList = new List<BoxGroupConfig>();
            // GolinBoxList and m_TimeBoxs are recreated here, while m_Groups and m_Chips are
            // created once at their declarations.
            m_TimeBoxs = new Dictionary<int, List<int>>();
            base.OnInitialized();
            string channelIdStr = VER.GetChannelStr();
            foreach (var config in dict.Values)
            {
                // A row whose ChannelEnable is non-empty and lacks the current channel string is
                // skipped entirely, so it joins no group and no index.
                if (config.ChannelEnable.Length > 0 && !ListHelper.Contains(config.ChannelEnable, channelIdStr)) continue;

                BoxGroupConfig groupConfig;
                // The first row seen for a Type creates the group, so only that row's BoxType,
                // ChipId and other group fields matter.
                if (!m_Groups.TryGetValue(config.Type, out groupConfig))
                {
                    groupConfig = BoxGroupConfig.Create(config);
                    m_Groups.Add(config.Type, groupConfig);
                    if (groupConfig.ChipId > 0)
                    {
                        m_Chips.Add(groupConfig.ChipId, groupConfig);
                    }
                    if (config.BoxType == BoxType.GOLIN)
                    {
                        GolinBoxList.Add(groupConfig);
                    }
                }
                // Every kept row, including the first, is added to its group; this updates
                // AllWeight, FirstItems and the ClassId index.
                groupConfig.Add(config);

                if (groupConfig.BoxType.Is(BoxType.TIME_DAY) || groupConfig.BoxType.Is(BoxType.TIME_MONTH))
                {
                    // The key is the ClassId of the group's first item, not of the current row.
                    // This block runs once per row of the group, so the Contains check below keeps
                    // the group Id from being listed twice.
                    BoxConfig findConfig =  groupConfig.GetItems()[0];
                    if (!m_TimeBoxs.ContainsKey(findConfig.ClassId))
                    {
                        m_TimeBoxs.Add(findConfig.ClassId, new List<int>());
                    }
                    if (!m_TimeBoxs[findConfig.ClassId].Contains(groupConfig.Id)) m_TimeBoxs[findConfig.ClassId].Add(groupConfig.Id);
                }
            }
            // GolinBoxList is ordered by a key that holds each group's SortValue.
            SortHelper.SortQ(GolinBoxList, config =>
            {
                ulong sort = 0;
                sort.SetSortValueBits(0 , 10 , config.SortValue , false); 
                return sort;
            }, true);
        }
        
        public override void Validate()
        {
            // Every BOX item must have a group whose Type equals the item Id, and the item's
            // ChildType must equal that group's BoxType as an int. Mismatches are logged, not
            // thrown.
            foreach (var item in ItemConfigCategory.Instance.Values)
            {
                if (!item.ItemType.Is(ItemType.BOX))
                {
                    continue;
                }
                BoxGroupConfig config = this.GetConfig(item.Id);
                if (config == null)
                {
                    Log.Error($"*** 道具{item.Id}为{ItemType.BOX}类型，但未在"+$"{"BoxConfig"}配置数据，请检查配置是否正确 ***");
                    continue;
                }
                if (item.ChildType != (int)config.BoxType)
                {
                    Log.Error($"（{item.Id}） 子类型为 （{(BoxType)item.ChildType}） ，但"+$"{"BoxConfig"}为 （{config.BoxType}）");
                    continue;
                }
            }
            // Among rows with non-zero RandomLimit, RandomRecordId must be non-zero and unique. If
            // two such rows both use record id 7, the second one met logs an error. This pass
            // walks every row, including those the channel filter dropped.
            HashSet<int> recordIdHash = new HashSet<int>();
            foreach (BoxConfig config in dict.Values)
            {
                if (config.RandomLimit == 0) continue;
                if (recordIdHash.Contains(config.RandomRecordId) || config.RandomRecordId == 0)
                {
                    Log.Error($"*** 宝箱{config.Type} 随机限制id重复:{config.RandomRecordId}，请检查配置是否正确 ***");
                    continue;
                }
                else
                {
                    recordIdHash.Add(config.RandomRecordId);
                }
            }
        }


        public override System.Type ConfigType
        {
            get { return typeof (BoxConfig); }
        }

        public override string ConfigFile
        {
            get { return "BoxConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Instance is assigned after base.EndInit, so static access through Instance sees null
            // until then.
            Instance = this;
        }

        public BoxGroupConfig GetConfig(int type)
        {
            return m_Groups.GetValue(type);
        }

        public BoxConfig GetConfig(int type, int classId)
        {
            BoxGroupConfig groupConfig = null;
            if(!m_Groups.TryGetValue(type , out groupConfig))
            {
                return null;
            }
            // Returns null when the group was built without a ClassId index, which happens when
            // its first row had a non-zero Weight.
            return groupConfig.GetCustom(classId);
        }

        public BoxGroupConfig GetConfigByChip(int chipId)
        {
            return m_Chips.GetValue(chipId);
        }

        /// <summary>
        /// Both this and GetConfigs return the internal dictionary itself, not a copy.
        /// </summary>
        public Dictionary<int, BoxGroupConfig> GetChipConfigs()
        {
            return m_Chips;
        }

        public Dictionary<int, BoxGroupConfig> GetConfigs()
        {
            return m_Groups;
        }

        public bool Exists(int type) { return m_Groups.ContainsKey(type); }

        public (List<BoxConfig> , int , int) GetBoxBonus(int type)
        {
            if (m_Groups.TryGetValue(type, out var configList))
            {
                // The tuple holds the group's own row list, its RateType and its summed weight.
                return (configList.GetItems() , configList.RateType , configList.AllWeight);
            }
            return (null , 0 , 0);
        }

        public int GetBoxBonuNum(int type, int classId)
        {
            List<BoxConfig> configList = this.GetBoxBonus(type).Item1;
            if(configList != null)
            {
                // Find returns the first row with the ClassId, so if ClassIds repeat, only that
                // first row's Amount counts.
                BoxConfig findConfig = configList.Find(a => a.ClassId == classId);
                if(findConfig != null)
                {
                    return findConfig.Amount;
                }
            }
            return 0;
        }
        /// <summary>
        /// The argument is used as a ClassId key into m_TimeBoxs. A stored list is returned
        /// directly, so a caller's changes to it persist; a miss returns a fresh empty list.
        /// </summary>
        public List<int> GetTimeBoxsByType(int itemId)
        {
            if(m_TimeBoxs.ContainsKey(itemId))
            {
                return m_TimeBoxs[itemId];
            }
            return new List<int>();
        }

        public bool IsOptional(int type)
        {
            if (!m_Groups.ContainsKey(type)) return false;
            BoxType boxType = m_Groups[type].BoxType;
            // OPTIONAL, FIX and OPTIONAL_LIMIT2 count as optional; any other type gives false, and
            // so does a missing group.
            return boxType == BoxType.OPTIONAL || boxType == BoxType.FIX || boxType == BoxType.OPTIONAL_LIMIT2;
        }

        public bool IsObtainAll(int type)
        {
            if (!m_Groups.ContainsKey(type)) return false;
            BoxType boxType = m_Groups[type].BoxType;
            return boxType == BoxType.OBTAIN_ALL;
        }

        private Dictionary<int, BoxGroupConfig> m_Groups = new Dictionary<int, BoxGroupConfig>();
        private Dictionary<int, BoxGroupConfig> m_Chips = new Dictionary<int, BoxGroupConfig>();
    }
}
