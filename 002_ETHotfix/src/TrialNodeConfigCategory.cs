/*
 * Indexes trial node rows so a trial can be laid out and moves through it checked. OnInitialized
 * walks every row once, splitting StoreyArr into storey (value / 100) and arr (value % 100), and
 * fills four lookups: rows per storey, node ids per arr, the StoreyArr of each pub event, and the
 * row per StoreyArr. The other methods read only these structures, so OnInitialized must run
 * first; IsCanGoto combines GetInArrange and GetNodeByArr to decide whether a player may step from
 * the current node to one in the next arr.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    using ETModel;

    [Config(-1073741568)]
    public class TrialNodeConfigCategory : ACategory<TrialNodeConfig>
    {
        //存储楼层键值对
        private Dictionary<int, List<TrialNodeConfig>> m_TrialNodeDic;

        //存储楼层节点乱序排列数组
        private Dictionary<int, List<int>> m_TrialArr;

        //存储权重
        private Dictionary<int, TrialNodeConfig> m_TrialWeightDic;

        //存储时之长廊楼层数组
        private List<int> m_PubNodeIndex;

        public static TrialNodeConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_TrialNodeDic = new Dictionary<int, List<TrialNodeConfig>>();
            m_TrialArr = new Dictionary<int, List<int>>();
            m_PubNodeIndex = new List<int>();
            m_TrialWeightDic = new Dictionary<int, TrialNodeConfig>();
            dict.Foreach((key, value) =>
            {
                // With StoreyArr 305 this gives storey 3, and the arr below gives 5.
                int storey = value.StoreyArr / 100;
                if (!m_TrialNodeDic.ContainsKey(storey))
                {
                    m_TrialNodeDic.Add(storey, new List<TrialNodeConfig>());
                }

                m_TrialNodeDic[storey].Add(value);
                if (value.Indexs != null && value.Indexs.Length > 0)
                {
                    int arr = value.StoreyArr % 100;
                    // Keyed by arr alone, not by storey; Dictionary.Add throws on a repeated key,
                    // so only one row per arr may carry Indexs.
                    m_TrialArr.Add(arr, new List<int>());
                    foreach (var index in value.Indexs)
                    {
                        m_TrialArr[arr].Add(index);
                    }
                }

                // A row's StoreyArr is appended once for each Pub entry in its Events, so its
                // place in this list follows load order.
                foreach (var events in value.Events)
                {
                    if (events == (int)TrialEventType.Pub)
                    {
                        m_PubNodeIndex.Add(value.StoreyArr);
                    }
                }

                // Add throws if two rows share a StoreyArr.
                m_TrialWeightDic.Add(value.StoreyArr, value);
            });
        }

        public List<TrialNodeConfig> GetTrialNodeConfigs(int storey)
        {
            if (m_TrialNodeDic.ContainsKey(storey))
            {
                // Returns the stored list itself, or null for an unknown storey.
                return m_TrialNodeDic[storey];
            }

            return default;
        }

        //获取节点所在层数的总体排布
        public int GetInArrange(int node)
        {
            // Returns the first arr, in dictionary order, whose node list holds the node; 0 when
            // none does.
            foreach (var arr in m_TrialArr)
            {
                if (arr.Value.Contains(node))
                {
                    return arr.Key;
                }
            }

            return 0;
        }

        //根据排数返回节点
        public List<int> GetNodeByArr(int arr)
        {
            if (m_TrialArr.ContainsKey(arr))
            {
                // Returns the stored list itself, or null; IsCanGoto treats a null next arr as the
                // top.
                return m_TrialArr[arr];
            }

            return default;
        }

        public bool IsCanGoto(int wantTo, Player player)
        {
            //不能去相同的
            if (wantTo == player.Trial.InStand)
            {
                return false;
            }

            //学生没打完这一层不能去
            if (!player.Trial.InStandIsOver(player.TrialNodeContainer))
            {
                return false;
            }

            // Finds the current node's arr and takes the node lists of it and of the arr after it.
            int arr = GetInArrange(player.Trial.InStand);
            List<int> curArr = GetNodeByArr(arr);
            List<int> nextArr = GetNodeByArr(arr + 1);
            //最高层不用再去了
            if (nextArr == null)
            {
                return false;
            }

            //目标点不在下层中的话
            if (!nextArr.Contains(wantTo))
            {
                return false;
            }

            //当前层有1个
            if (curArr.Count == 1)
            {
                // From one node, any node of a next list with one or two entries is allowed; a
                // next list of three is not.
                if (nextArr.Count == 2 || nextArr.Count == 1)
                {
                    return true;
                }
            }

            //当前层有2个
            if (curArr.Count == 2)
            {
                // From two nodes, a single next node is always allowed and a next list of two
                // never is.
                if (nextArr.Count == 1)
                {
                    return true;
                }
                else if (nextArr.Count == 3)
                {
                    // Into three nodes the left node reaches indexes 0 and 1 and the right node 1
                    // and 2: standing on 12 in [11, 12] with next [21, 22, 23] allows 22 and 23.
                    int currentIndex = curArr.IndexOf(player.Trial.InStand);
                    int wantIndex = nextArr.IndexOf(wantTo);
                    if (currentIndex == 0)
                    {
                        if (wantIndex == 0 || wantIndex == 1)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (wantIndex == 1 || wantIndex == 2)
                        {
                            return true;
                        }
                    }
                }
            }

            //当前层有三个
            if (curArr.Count == 3)
            {
                // From three nodes the left reaches only index 0 of the next list, the middle any
                // node of it, and the right only index 1.
                int currentIndex = curArr.IndexOf(player.Trial.InStand);
                int wantIndex = nextArr.IndexOf(wantTo);
                if (currentIndex == 0 && wantIndex == 0)
                {
                    return true;
                }
                else if (currentIndex == 1)
                {
                    return true;
                }
                else if (currentIndex == 2 && wantIndex == 1)
                {
                    return true;
                }
            }


            return false;
        }

        //返回个节点在楼层中的位置
        public int GetIndexInArr(int node)
        {
            foreach (var arr in m_TrialArr)
            {
                if (arr.Value.Contains(node))
                {
                    // Position of the node within its arr; 0 both for the first place and for a
                    // node found in no arr.
                    return arr.Value.IndexOf(node);
                }
            }

            return 0;
        }

        //获取时之长廊东东序列
        public int GetPubNodeIndex(int storey, int arr)
        {
            // Builds the key the same way StoreyArr is packed: storey 2 and arr 3 give 203. Its
            // place in m_PubNodeIndex is returned, or 0 when absent, the same as the first place.
            int arrs = storey * 100 + arr;
            if (m_PubNodeIndex.Contains(arrs))
            {
                return m_PubNodeIndex.IndexOf(arrs);
            }

            return 0;
        }

        //获取事件对应循序中的节点
        public float GetNodeDifficulty(int storeyArr, TrialEventType type, int beatCount)
        {
            if (m_TrialWeightDic.ContainsKey(storeyArr))
            {
                TrialNodeConfig config = m_TrialWeightDic[storeyArr];
                switch (type)
                {
                    case TrialEventType.Ordinary:
                        // beatCount must not be negative, since only the upper bound is checked.
                        // With OrdinaryWeights [1.0, 1.2], count 1 gives 1.2 and count 2 falls
                        // back to OrdinaryWeight.
                        if (config.OrdinaryWeights != null && beatCount < config.OrdinaryWeights.Length)
                        {
                            return config.OrdinaryWeights[beatCount];
                        }

                        return config.OrdinaryWeight;
                    case TrialEventType.Elite:
                    // Elite and Boss share the elite weights; any other event type, or an unknown
                    // StoreyArr, gives 0.
                    case TrialEventType.Boss:
                        if (config.EliteWeights != null && beatCount < config.EliteWeights.Length)
                        {
                            return config.EliteWeights[beatCount];
                        }

                        return config.EliteWeight;
                    default:
                        return 0f;
                }
            }

            return 0f;
        }

        public override System.Type ConfigType
        {
            get
            {
                return typeof(TrialNodeConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "TrialNodeConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Instance stays null until EndInit runs.
            Instance = this;
        }
    }
}
