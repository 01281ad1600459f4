/*
 * Computes throne stats and checks whether a player may perform throne actions. Each Check method
 * returns null when the action is allowed, or else a message key for the first failed condition.
 * Conditions are tested in a fixed order, so the caller gets only one reason. The checks look up
 * the player's ThroneEns and compare its level, star and the player's items, gold or diamonds
 * against tables keyed by throne quality. CheckUnitTakeOnThrone calls CheckThroneSlotUnlock, which
 * in turn calls CheckSlotUnlock.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [HideInHierarchy]
    public class ThroneHelper:SingleComponent<ThroneHelper>
    {
        /// <summary>
        /// 王座属性字典（等级与星级属性之和）。
        /// </summary>
        public Dictionary<string, Fix64> GetAttrs(int throne, int star, int level)
        {
            var config = ThroneConfigCategory.Instance.Get(throne);
            Dictionary<string, Fix64> dicts = new Dictionary<string, Fix64>();
            // The throne's quality picks the row in both the star and the level tables.
            ThroneStarConfig starConfig = ThroneStarConfigCategory.Instance.GetConfig(config.Quality, star);
            ThroneLevelConfig levelConfig = ThroneLevelConfigCategory.Instance.GetConfig(config.Quality, level);
            dicts.AddValue("Hp", (Fix64)(levelConfig.Hp + starConfig.Hp));
            dicts.AddValue("Atk", (Fix64)(levelConfig.Atk + starConfig.Atk));
            dicts.AddValue("Defend", (Fix64)(levelConfig.Defend + starConfig.Defend));
            // DamageReduce is treated as a percentage; level 10 plus star 5 gives 15 / 100 = 0.15.
            // The other three stats are summed and cast unchanged.
            dicts.AddValue("DamageReduce", (levelConfig.DamageReduce + starConfig.DamageReduce) / Fix64.hundred);
            return dicts;
        }

        /// <summary>
        /// 检查槽位是否已解锁（根据星级）。
        /// </summary>
        public bool CheckSlotUnlock(int quality, int star, int slot)
        {
            // If a slot needs star 3, a throne at star 2 gets false and one at star 3 gets true.
            int slotStar = ThroneStarConfigCategory.Instance.GetSlotUnlockStar(quality, slot);
            return star >= slotStar;
        }

        public string GetSkillKey(int skill, int level)
        {
            // Skill and level resolve to one skill id, whose key comes from the unit skill table.
            int skillId = SkillHelper.GetSkillId(skill, level);
            return UnitSkillConfigCategory.Instance.GetSkillKey(skillId);
        }

        public bool CheckThroneSlotUnlock(Player player, int throne, int slot)
        {
            // A throne the player does not own counts as having every slot locked.
            ThroneEns ens = player.Thrones.Get(throne);
            if (ens == null)
            {
                return false;
            }
            return CheckSlotUnlock(ens.Config().Quality, ens.Star, slot);
        }
        public string CheckThroneUpgrade(Player player, int throne)
        {
            ThroneEns ens = player.Thrones.Get(throne);
            if (ens == null)
            {
                return "Throne_UnLock";
            }
            ThroneConfig config = ThroneConfigCategory.Instance.Get(throne);
            int maxLevel = ThroneLevelConfigCategory.Instance.GetMaxLevel(config.Quality);
            if (ens.Level >= maxLevel)
            {
                return "Throne_MaxLevel";
            }
            int quality = ens.Config().Quality;
            // Costs come from the row for the current level, so going from level n to n+1 is
            // charged with level n's stone and gold values. Item 1085 is checked before gold.
            ThroneLevelConfig levelConfig = ThroneLevelConfigCategory.Instance.GetConfig(quality, ens.Level);
            if (!player.CheckCost(1085, levelConfig.CostStone))
            {
                return "Throne_UpgradeItem_Deficiency";
            }
            if (!player.CheckGold(levelConfig.CostGold))
            {
                return "NotEnough_Gold";
            }
            
            return null;
        }
        public string CheckThroneStarUp(Player player, int throne)
        {
            ThroneEns ens = player.Thrones.Get(throne);
            if (ens == null)
            {
                return "Throne_UnLock";
            }
            ThroneConfig config = ens.Config();
            int maxStar = ThroneStarConfigCategory.Instance.GetMaxStar(config.Quality);
            if (ens.Star >= maxStar)
            {
                return "Throne_MaxStar";
            }
            // The chip count comes from the next star's row; a throne at star 2 is charged the
            // count listed for star 3.
            int chipNum = ThroneStarConfigCategory.Instance.GetStarChipNum(config.Quality, ens.Star + 1);
            int pieceId = ItemHelper.GetPieceId(ens.ClassId);
            if (!player.CheckCost(pieceId, chipNum))
            {
                return "Throne_Chip_NoEnough";
            }
            return null;
        }
        public string CheckThroneCompose(Player player, int throne)
        {
            ThroneEns ens = player.Thrones.Get(throne);
            // Composing is only allowed for a throne the player does not yet own, and its chip
            // count depends only on quality.
            if (ens != null)
            {
                return "Throne_Unlocked";
            }
            var config = ThroneConfigCategory.Instance.Get(throne);
            int chipNum = ThroneStarConfigCategory.Instance.GetComposeNum(config.Quality);
            int pieceId = ItemHelper.GetPieceId(throne);
            if (!player.CheckCost(pieceId, chipNum))
            {
                return "Throne_Chip_NoEnough";
            }
            return null;
        }
        public string CheckThroneRebirth(Player player,int throne, bool isShowSource=false)
        {
            ThroneEns ens = player.Thrones.Get(throne);
            if (ens == null)
            {
                return "Throne_UnLock";
            }
            // A throne at level 1 or below cannot be reset; otherwise a fixed 500 diamonds is
            // required.
            if (ens.Level <= 1)
            {
                return "Throne_Min_Level";
            }
            if (!player.CheckDiamond(500))
            {
                return "NotEnough_Diamond";
            }
            return null;
        }
       

        public string CheckThroneEnergy(Player player, int throne, int inject)
        {
            // Only checks that both the target throne and the injected throne are owned.
            ThroneEns ens = player.Thrones.Get(throne);
            if (ens == null)
            {
                return "Throne_UnLock";
            }
            ThroneEns injectEns = player.Thrones.Get(inject);
            if (injectEns == null)
            {
                return "Data_Error";
            }
            return null;
        }
        public string CheckThroneTakeOffEnegy(Player player, int throne, int inject)
        {
            ThroneEns ens = player.Thrones.Get(throne);
            if (ens == null)
            {
                return "Throne_UnLock";
            }
            ThroneEns injectEns = player.Thrones.Get(inject);
            if (injectEns == null)
            {
                return "Data_Error";
            }
            // Take-off is allowed only when this throne's Inject points to inject and that throne
            // is flagged as Injected; either mismatch gives Data_Error.
            if (ens.Inject != inject || !injectEns.Injected)
            {
                return "Data_Error";
            }
            return null;
        }
        public string CheckUnitTakeOnThrone(Player player, long unidIID, int throne, int slot)
        {
            // Order matters: a missing unit is reported before a missing throne, and both before a
            // locked slot.
            UnitEns unit = player.GetUnit(unidIID);
            if (unit == null)
            {
                return "Unit_NoFound";
            }
            ThroneEns ens = player.Thrones.Get(throne);
            if (ens == null)
            {
                return "Throne_UnLock";
            }
            if (!CheckThroneSlotUnlock(player, throne, slot))
            {
                return "Throne_Slot_Lock";
            }
            return null;
        }
    }
}
