/*
 * Collects the rows of one box Type into a list and caches group-wide values taken from the first
 * row. Create must run once with that first row, then Add once for each row, including the first.
 * Add keeps AllWeight, FirstItems and the optional ClassId index in step with the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    public class BoxGroupConfig
    {
        private List<BoxConfig> m_Datas = new List<BoxConfig>();
        /// <summary>
        /// Created only when the first row's Weight is 0; otherwise it stays null and GetCustom
        /// returns null.
        /// </summary>
        private Dictionary<int, BoxConfig> m_Customs;

        /// <summary>
        /// 宝箱Id
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// 宝箱类型
        /// </summary>
        public BoxType BoxType { get; private set; }

        /// <summary>
        /// 碎片ID
        /// </summary>
        public int ChipId { get; private set; }

        /// <summary>
        /// 碎片数量
        /// </summary>
        public int ChipNum { get; private set; }

        /// <summary>
        /// 可选个数
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// 排序值
        /// </summary>
        public int SortValue { get; private set; }
        /// <summary>
        /// 产出规则
        /// </summary>
        public int RateType { get; private set; }
        /// <summary>
        /// 总权重
        /// </summary>
        public int AllWeight { get; private set; }
        
        /// <summary>
        /// 无效配置
        /// </summary>
        public bool Disable { get; private set; }
        
        
        /// <summary>
        /// 必掉物品组
        /// </summary>
        public List<int> FirstItems { get; private set; } 
        
        public int UnlockKind { get; private set; }

        public static BoxGroupConfig Create(BoxConfig config)
        {
            var groupConfig = new BoxGroupConfig();
            groupConfig.Id = config.Type;
            groupConfig.BoxType = config.BoxType;
            groupConfig.ChipId = config.ChipId;
            groupConfig.ChipNum = config.ChipNum;
            groupConfig.Count = config.Count;
            groupConfig.SortValue = config.SortValue;
            groupConfig.RateType = config.RateType;
            groupConfig.AllWeight = 0;
            groupConfig.Disable = config.Disable;
            groupConfig.UnlockKind = config.UnlockKind;
            groupConfig.FirstItems = new List<int>();

            // Only the first row's Weight decides whether the ClassId index exists; the weights of
            // later rows do not change this.
            if (config.Weight == 0)
            {
                groupConfig.m_Customs = new Dictionary<int, BoxConfig>();
            }
            return groupConfig;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public List<BoxConfig> GetItems()
        {
            return m_Datas;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public BoxConfig GetFirst()
        {
            // Throws ArgumentOutOfRangeException if no row has been added yet.
            return m_Datas[0];
        }
        public void Add(BoxConfig config)
        {
            m_Datas.Add(config);
            // AllWeight is a running int sum; nothing in this class recomputes or lowers it.
            AllWeight += config.Weight;
            if (m_Customs != null)
            {
                // Dictionary.Add throws when a second row has the same ClassId.
                m_Customs.Add(config.ClassId, config);
            }
            if (config.FirstItem)
            {
                FirstItems.Add(config.Id);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public BoxConfig GetCustom(int classId)
        {
            return m_Customs?.GetValue(classId);
        }
    }
}
