/*
 * Battle field for a secret map. FillData restores the entry chapter, the level, the trigger
 * position, the layer, the config id and an attribute set from saved data. OnEnterBattle picks the
 * chapter, logs those values under the same keys, and applies the attributes to the player camp.
 * RefreshBuffs clears the player camp's attribute group 36 and the attr log entry before re-adding
 * each attribute through RefreshAttr, so calling it again does not stack values.
 */
using System.Collections.Generic;
using ETModel;
using Newtonsoft.Json;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using DDatas = ETModel.MDatas<ETModel.DData>;

namespace ETHotfix
{
    public class SecretMapBattleField : NormalBattleField
    {
        //进入秘境时的大章节关卡
        public int SecretMapChapter;
        //进入秘境时的小章节关卡
        public int SecretMapLevel;
        public int TriggerPos;
        public SecretMapConfig Config;
        //已挑战层数
        public int Layer;
        public ETModel.DData Attrs;

        public override BattleType BattleType => BattleType.SecretMap;

        public override TeamType TeamType => TeamType.SpecialTower;

        /// <summary>
        /// Follows the player's secret map unlock state; the result is false when BattleInfo or
        /// Player is null.
        /// </summary>
        public override bool BeforeBattleResult => this.BattleInfo?.Player?.SecretMapInfo.IsUnlockJump() ?? false;

        protected override void OnAwake()
        {
            base.OnAwake();
        }

        protected override void OnEnterBattle()
        {
            if (!BattleInfo.IsTestBattle)
            {
                // Outside test battles, a positive LvType splits the flat Level into a chapter and
                // a level within that chapter.
                if (Config.LvType > 0)
                {
                    this.BattleInfo.Chapter = SingleComponent<LevelHelper>.Instance.GetLevelChapter(this.BattleInfo.Level, out int level);
                    this.BattleInfo.Level = level;
                }
                else
                {
                    //隐藏章节
                    this.BattleInfo.Chapter = 55000;
                }
            }
            base.OnEnterBattle();
            BattleTime = 180;
            FillLogDb.SetInt("scpt", SecretMapChapter);
            FillLogDb.SetInt("slv", SecretMapLevel);
            FillLogDb.SetInt("spos", TriggerPos);
            FillLogDb.SetInt("slayer", Layer);
            FillLogDb.SetInt("sid", Config.Id);
            RefreshBuffs();
        }

        public override void FillData(DData data)
        {
            base.FillData(data);
            this.SecretMapChapter = data.QueryInt("scpt", 0);
            this.SecretMapLevel = data.QueryInt("slv", 0);
            this.TriggerPos = data.QueryInt("spos", 0);
            this.Layer = data.QueryInt("slayer", 0);
            int id = data.QueryInt("sid", 0);
            this.Config = SecretMapConfigCategory.Instance.Get(id);
            // Attrs is null when the data holds no attr entry, and RefreshBuffs then applies
            // nothing.
            this.Attrs = data.QueryData("attr");
        }

        private void RefreshBuffs()
        {
            ClearCampAttrGroup(BattleCamp.Player, 36);
            FillLogDb.Remove("attr");

            if (Attrs != null)
            {
                foreach (var item in Attrs.Keys)
                {
                    RefreshAttr(item, Attrs.QueryFix64(item));
                }
            }
        }

        /// <summary>
        /// Records the value in the attr log data, creating that data on first use, and applies
        /// non-empty keys to group 36 of the player camp. The return value is always false.
        /// </summary>
        private bool RefreshAttr(string key, Fix64 value)
        {
            var attrdata = FillLogDb.QueryData("attr");
            if (attrdata == null)
            {
                attrdata = new DData();
                FillLogDb.SetData("attr", attrdata);
            }
            attrdata.SetFix64(key, value);
            if (!string.IsNullOrEmpty(key))
            {
                RefreshCampAttr(BattleCamp.Player, key, value, 36);
            }
            return false;
        }
    }
}
