/*
 * Adds game rules on top of the loaded row: a node's maximum level, its attribute list at a given
 * level, and the checks run before it is levelled up. GetAttrInfos pairs the Attr names with the
 * ValueN array that GetLevelValues picks for the level. CheckUp and CheckMaterial return null when
 * the action may go ahead and an error key string otherwise. CheckUp relies on
 * EngramForgeCustomConfigCategory.Instance to judge the nodes listed in Points.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public partial class EngramForgeCustomConfig : IConfig
    {
        /// <summary>
        /// Slot nodes cap at level 1 and all others at 5, which matches the five ValueN columns.
        /// </summary>
        public int GetMaxLevel()
        {
            return isSlot ? 1 : 5;
        }

        public List<AttrInfo> GetAttrInfos(int level)
        {
            List<AttrInfo> attrInfos = new List<AttrInfo>();
            if (level <= 0 || Attr == null || Attr.Length == 0)
            {
                return attrInfos;
            }

            Fix64[] values = GetLevelValues(level);
            if (values == null || values.Length == 0)
            {
                return attrInfos;
            }

            // Pairs names and values only up to the shorter array, so trailing entries of the
            // longer one are dropped. For example, 3 names and 2 values give 2 entries.
            int count = Math.Min(Attr.Length, values.Length);
            for (int i = 0; i < count; i++)
            {
                attrInfos.Add(AttrInfo.New(Attr[i], values[i]));
            }
            return attrInfos;
        }

        /// <summary>
        /// Lists every attribute name with the value 0, without looking at any ValueN array.
        /// </summary>
        public List<AttrInfo> GetAttrInfosZero()
        {
            List<AttrInfo> attrInfos = new List<AttrInfo>();
            if (Attr == null || Attr.Length == 0)
            {
                return attrInfos;
            }

            for (int i = 0; i < Attr.Length; i++)
            {
                attrInfos.Add(AttrInfo.New(Attr[i], (Fix64)0));
            }
            return attrInfos;
        }

        public string CheckUp(Player player)
        {
            if (player == null || player.EngramForgeInfo == null)
            {
                return "Data_Error";
            }

            // Free nodes are always refused on this path.
            if (isFree)
            {
                return "Data_Error";
            }

            int level = player.EngramForgeInfo.GetCustomLevel(Id);
            int maxLevel = GetMaxLevel();
            // A node already at its cap is rejected, for example level 5 of 5, or level 1 on a
            // slot.
            if (maxLevel <= 0 || level >= maxLevel)
            {
                return "Data_Error";
            }

            // UnlcokType chooses the prerequisite. 0 needs every node in Points active, and 1
            // needs every one at max level. 2 needs at least one at max level and a used core
            // count of at least UnlockValue. Any other value is refused.
            switch (UnlcokType)
            {
                case 0:
                    if (!EngramForgeCustomConfigCategory.Instance.CheckPointsActive(player.EngramForgeInfo, Points))
                    {
                        return "Data_Error";
                    }
                    break;
                case 1:
                    if (!EngramForgeCustomConfigCategory.Instance.CheckPointsMaxLevel(player.EngramForgeInfo, Points))
                    {
                        return "Data_Error";
                    }
                    break;
                case 2:
                    if (!EngramForgeCustomConfigCategory.Instance.CheckAnyPointMaxLevel(player.EngramForgeInfo, Points) || EngramForgeCustomConfigCategory.Instance.GetUsedCoreCount(player.EngramForgeInfo) < UnlockValue)
                    {
                        return "Data_Error";
                    }
                    break;
                default:
                    return "Data_Error";
            }
            return null;
        }

        /// <summary>
        /// Passes when NeedNum is zero or less. Otherwise it asks player.CheckCost with the
        /// constant 1467 and NeedNum.
        /// </summary>
        public string CheckMaterial(Player player)
        {
            if (player == null)
            {
                return "Data_Error";
            }

            if (NeedNum > 0 && !player.CheckCost(1467, NeedNum))
            {
                return "NotEnough_Item";
            }
            return null;
        }

        private Fix64[] GetLevelValues(int level)
        {
            // Clamps the level into 1..GetMaxLevel before choosing the column. So a slot asked for
            // level 3 reads Value1, and a normal node asked for level 9 reads Value5.
            switch (Math.Max(1, Math.Min(level, GetMaxLevel())))
            {
                case 1:
                    return Value1;
                case 2:
                    return Value2;
                case 3:
                    return Value3;
                case 4:
                    return Value4;
                case 5:
                    return Value5;
                default:
                    return Value1;
            }
        }
    }
}
