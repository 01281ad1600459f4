/*
 * Theme display battle with a fixed chapter and a level taken from data. OnConfig stores the
 * ThemeDisplay, which OnEnterBattle uses to look up the chapter config for the current level, so
 * OnConfig must run before entering.
 */
using ETModel;
using Newtonsoft.Json;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using DDatas = ETModel.MDatas<ETModel.DData>;

namespace ETHotfix
{
    public class ThemeDisplayBattleField : PlayerBattleField
    {
        private ThemeChapterConfig m_Config;
        private ThemeDisplay m_Theme;

        public override BattleType BattleType => BattleType.ThemeDisplay;

        public override TeamType TeamType => TeamType.ThemeAbyss;
        public override bool AutoPlayerTeam => false;

        public override bool CloseTacticsSet => true;

        public ThemeChapterConfig Config => m_Config;

        protected override void OnAwake()
        {
            base.OnAwake();
        }

        protected override void OnConfig(object args)
        {
            // Anything other than a ThemeDisplay leaves m_Theme null.
            m_Theme = args as ThemeDisplay;
        }

        protected override void OnEnterBattle()
        {
            FillLogDb.SetInt("lv", BattleInfo.Level);
            base.OnEnterBattle();
            BattleTime = 180;
            // Looked up after the base call, so Config is still unset while the base enters the
            // battle.
            m_Config = m_Theme.GetConfig().GetCategory2<ThemeDisplayBaseChapterConfigCategory>().GetConfig(BattleInfo.Level);
        }

        public override void FillData(DData data)
        {
            base.FillData(data);
            // The chapter is fixed whatever the data holds; only the level is read.
            this.BattleInfo.Chapter = 110000;
            this.BattleInfo.Level = data.QueryInt("lv", 0);
        }
    }
}
