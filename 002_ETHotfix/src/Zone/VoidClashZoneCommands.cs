/*
 * Routes the void clash score report and camp score query to the ZTheme_VoidClashBattle methods of
 * the same names, each Run passing the arguments through unchanged.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 魔渊鏖战积分（12020）。
    /// </summary>
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_THEME_VOIDCLASH_SCORE : AZoneThemeCommand<ZTheme_VoidClashBattle>
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_THEME_VOIDCLASH_SCORE;

        /// <summary>
        /// The report overwrites the player's stored score rather than adding to it.
        /// </summary>
        protected override ETTask<DData> Run(ZTheme_VoidClashBattle handler, DData args) => handler.CMD_G2CS_THEME_VOIDCLASH_SCORE(args);
    }

    /// <summary>
    /// 魔渊鏖战阵营积分（12022）。
    /// </summary>
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_THEME_VOIDCLASH_QUERY_SCORE : AZoneThemeCommand<ZTheme_VoidClashBattle>
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_THEME_VOIDCLASH_QUERY_SCORE;

        protected override ETTask<DData> Run(ZTheme_VoidClashBattle handler, DData args) => handler.CMD_G2CS_THEME_VOIDCLASH_QUERY_SCORE(args);
    }
}
