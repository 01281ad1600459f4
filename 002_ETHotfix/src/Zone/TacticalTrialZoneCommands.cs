/*
 * Routes the eight tactical trial commands that reach the zone to the ZTheme_TacticalTrial
 * scheduler. Each class pairs one IMSGID id with the scheduler method of the same name, and its
 * Run passes the message arguments through and returns that method's reply untouched. The empty
 * abstract base only fixes the scheduler type for AZoneThemeCommand, so every class here receives
 * a ZTheme_TacticalTrial without naming it again.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 英雄争锋的跨服命令：交给 ZTheme_TacticalTrial 调度器的同名方法。
    /// </summary>
    public abstract class ATacticalTrialZoneCommand : AZoneThemeCommand<ZTheme_TacticalTrial>
    {
    }

    /// <summary>
    /// Each handler is marked for the Zone scene type; adding a command takes one more class like
    /// this, with its own IMSGID entry and a scheduler method of matching name.
    /// </summary>
    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_TACTICAL_TRIAL_INFO : ATacticalTrialZoneCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_TACTICAL_TRIAL_INFO;

        /// <summary>
        /// Run adds no checks of its own: validation, state and the reply's shape all belong to the
        /// scheduler method.
        /// </summary>
        protected override ETTask<DData> Run(ZTheme_TacticalTrial handler, DData args) => handler.CMD_G2CS_TACTICAL_TRIAL_INFO(args);
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_TACTICAL_TRIAL_MATCH : ATacticalTrialZoneCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_TACTICAL_TRIAL_MATCH;

        protected override ETTask<DData> Run(ZTheme_TacticalTrial handler, DData args) => handler.CMD_G2CS_TACTICAL_TRIAL_MATCH(args);
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_TACTICAL_TRIAL_LIST : ATacticalTrialZoneCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_TACTICAL_TRIAL_LIST;

        protected override ETTask<DData> Run(ZTheme_TacticalTrial handler, DData args) => handler.CMD_G2CS_TACTICAL_TRIAL_LIST(args);
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_TACTICAL_TRIAL_DAILY : ATacticalTrialZoneCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_TACTICAL_TRIAL_DAILY;

        protected override ETTask<DData> Run(ZTheme_TacticalTrial handler, DData args) => handler.CMD_G2CS_TACTICAL_TRIAL_DAILY(args);
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_TACTICAL_TRIAL_TARGET : ATacticalTrialZoneCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_TACTICAL_TRIAL_TARGET;

        protected override ETTask<DData> Run(ZTheme_TacticalTrial handler, DData args) => handler.CMD_G2CS_TACTICAL_TRIAL_TARGET(args);
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_TACTICAL_TRIAL_BATTLE : ATacticalTrialZoneCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_TACTICAL_TRIAL_BATTLE;

        protected override ETTask<DData> Run(ZTheme_TacticalTrial handler, DData args) => handler.CMD_G2CS_TACTICAL_TRIAL_BATTLE(args);
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_TACTICAL_TRIAL_RESULT : ATacticalTrialZoneCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_TACTICAL_TRIAL_RESULT;

        protected override ETTask<DData> Run(ZTheme_TacticalTrial handler, DData args) => handler.CMD_G2CS_TACTICAL_TRIAL_RESULT(args);
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_TACTICAL_TRIAL_CANCEL : ATacticalTrialZoneCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_TACTICAL_TRIAL_CANCEL;

        /// <summary>
        /// CANCEL forwards the same way; its reply is whatever the scheduler's cancel method
        /// returns.
        /// </summary>
        protected override ETTask<DData> Run(ZTheme_TacticalTrial handler, DData args) => handler.CMD_G2CS_TACTICAL_TRIAL_CANCEL(args);
    }
}
