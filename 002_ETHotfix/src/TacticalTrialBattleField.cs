/*
 * Real-time PvP trial battle that reads a hero id, a duration, and paired arrays of buff
 * attributes and values from data, then copies all of the data to the log. On entering, every unit
 * with the hero's id in either camp's teams receives each buff through GlobalAttrHelper in group
 * 37. BattleTime comes from the data.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public class TacticalTrialBattleField : PlayerBattleField
    {
        private int m_Hero;

        private int m_Map;

        private int m_Seconds;

        private int m_BuffCalcVersion;

        private int[] m_BuffAttrs;

        private int[] m_BuffValues;

        public override BattleType BattleType => BattleType.TacticalTrial;

        public override TeamType TeamType => TeamType.TacticalTrial;

        public override bool IsRealPvp => true;

        public override bool CantExit => true;

        public override void FillData(DData data)
        {
            base.FillData(data);

            m_BuffCalcVersion = data.QueryInt("buffCalcVersion", 0);
            // Only buff calculation versions 0 and 1 are accepted; any other value throws before
            // the remaining fields are read.
            if (m_BuffCalcVersion != 0 && m_BuffCalcVersion != 1)
            {
                throw new InvalidOperationException("英雄争锋属性算法版本不支持");
            }

            m_Hero = data.QueryInt("hero", 0);
            m_Map = data.QueryInt("map", 0);
            m_Seconds = data.QueryInt("seconds", 0);
            m_BuffAttrs = data.QueryIntArray("buffAttrs", false);
            m_BuffValues = data.QueryIntArray("buffValues", false);

            FillLogDb.Copy(data);
        }

        protected override void OnEnterBattle()
        {
            base.OnEnterBattle();

            BattleTime = m_Seconds;
            // Both arrays must exist and pair up index by index; otherwise entering the battle
            // throws.
            if (m_BuffAttrs == null || m_BuffValues == null || m_BuffAttrs.Length != m_BuffValues.Length)
            {
                throw new InvalidOperationException("英雄争锋属性配置无效");
            }

            foreach (var camp in new[] { BattleCamp.Player, BattleCamp.Enemy })
            {
                foreach (var teamData in GetCampTeams(camp))
                {
                    foreach (var unit in teamData.GetUnitDatas())
                    {
                        if (unit.UnitId != m_Hero)
                        {
                            continue;
                        }

                        // Buffs go only to units whose UnitId equals m_Hero, in both camps. An
                        // unknown attribute id throws.
                        for (int i = 0; i < m_BuffAttrs.Length; i++)
                        {
                            var attr = AttrConfigCategory.Instance.Get(m_BuffAttrs[i]);
                            if (attr == null)
                            {
                                throw new InvalidOperationException("英雄争锋属性不存在");
                            }

                            Fix64 value = m_BuffValues[i];
                            // Version 0 divides attributes that are not plain values by 100, so
                            // 1500 becomes 15; version 1 passes values unchanged.
                            if (m_BuffCalcVersion == 0 && !attr.IsValue)
                            {
                                value /= 100;
                            }

                            SingleComponent<GlobalAttrHelper>.Instance.Invoke(unit.BattleData, attr.Key, value, 37);
                        }
                    }
                }
            }
        }
    }
}
