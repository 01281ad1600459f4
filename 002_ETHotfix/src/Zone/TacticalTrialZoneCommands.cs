using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 英雄争锋的跨服命令：按 "id"（活动编号）找到 ZTheme_TacticalTrial 调度器，交给同名方法；
    /// 没有这个活动的调度器时为 Activity_Over（与 activity_oper 的跨服重置相同）。
    /// </summary>
    public abstract class ATacticalTrialZoneCommand : AInnerCommand
    {
        public override ETTask<DData> Handle(DData args)
        {
            var handler = ZoneThemeComponentSystem.GetHandler<ZTheme_TacticalTrial>(SingleComponent<ZoneThemeComponent>.Instance, args.QueryInt("id"));
            if (handler == null)
                return ETTask<DData>.FromResult(ResponseUtil.CommonError("Activity_Over"));
            return Run(handler, args);
        }

        protected abstract ETTask<DData> Run(ZTheme_TacticalTrial handler, DData args);
    }

    [MessageHandler(SceneType.Zone)]
    public class CMD_G2CS_TACTICAL_TRIAL_INFO : ATacticalTrialZoneCommand
    {
        public override ushort MsgID => IMSGID.CMD_G2CS_TACTICAL_TRIAL_INFO;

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

        protected override ETTask<DData> Run(ZTheme_TacticalTrial handler, DData args) => handler.CMD_G2CS_TACTICAL_TRIAL_CANCEL(args);
    }
}
