/*
 * Eleven thin handlers bind client messages 15157 through 15167 to same-named methods on the
 * shared ThemeComponent singleton. Each GetMsgID returns a fixed number. Each ProcessCommand hands
 * the calling role and its argument bag straight to the component and does no checks or state
 * changes of its own. Five handlers cover the region survey requests and six cover the tactical
 * trial requests. All but the guide handler return the component's ETTask directly; the guide
 * handler wraps a synchronous result.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 客户端命令 15157：ThemeComponentSystem.CMD_THEME_REGION_SURVEY_SYNC。
    /// </summary>
    public class CMD_THEME_REGION_SURVEY_SYNC : RoleCommand
    {
        /// <summary>
        /// 15157 follows the 15156 of the rally rush handler, and no other handler in these files
        /// returns it; the value has to fit a ushort (0 to 65535).
        /// </summary>
        public override ushort GetMsgID() { return 15157; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The singleton is fetched on every call rather than stored, so the handler carries no
            // component reference between requests.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_REGION_SURVEY_SYNC(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15158：ThemeComponentSystem.CMD_THEME_REGION_SURVEY_REFRESH。
    /// </summary>
    public class CMD_THEME_REGION_SURVEY_REFRESH : RoleCommand
    {
        public override ushort GetMsgID() { return 15158; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Sync and refresh forward identical inputs, so whatever separates them lives entirely
            // in the two component methods.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_REGION_SURVEY_REFRESH(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15159：ThemeComponentSystem.CMD_THEME_REGION_SURVEY_START。
    /// </summary>
    public class CMD_THEME_REGION_SURVEY_START : RoleCommand
    {
        public override ushort GetMsgID() { return 15159; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Nothing here checks that a survey was synced or refreshed first, so any required
            // order is up to the component.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_REGION_SURVEY_START(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15160：ThemeComponentSystem.CMD_THEME_REGION_SURVEY_CLAIM。
    /// </summary>
    public class CMD_THEME_REGION_SURVEY_CLAIM : RoleCommand
    {
        public override ushort GetMsgID() { return 15160; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_REGION_SURVEY_CLAIM(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15161：ThemeComponentSystem.CMD_THEME_REGION_SURVEY_CLAIM_ALL。
    /// </summary>
    public class CMD_THEME_REGION_SURVEY_CLAIM_ALL : RoleCommand
    {
        public override ushort GetMsgID() { return 15161; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Claim and claim-all differ only by message number; args are not inspected here to
            // choose between them.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_REGION_SURVEY_CLAIM_ALL(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15162：ThemeComponentSystem.CMD_TACTICAL_TRIAL_TARGET。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_TARGET : RoleCommand
    {
        public override ushort GetMsgID() { return 15162; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_TARGET(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15163：ThemeComponentSystem.CMD_TACTICAL_TRIAL_BATTLE。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_BATTLE : RoleCommand
    {
        public override ushort GetMsgID() { return 15163; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // A battle request reaches the component whether or not a target request came before
            // it.
            return SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_BATTLE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15164：ThemeComponentSystem.CMD_TACTICAL_TRIAL_INFO。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_INFO : RoleCommand
    {
        public override ushort GetMsgID() { return 15164; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_INFO(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15165：ThemeComponentSystem.CMD_TACTICAL_TRIAL_MATCH。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_MATCH : RoleCommand
    {
        public override ushort GetMsgID() { return 15165; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The returned ETTask is handed back without an await here, so its completion and
            // result flow straight to whoever awaits ProcessCommand.
            return SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_MATCH(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15166：ThemeComponentSystem.CMD_TACTICAL_TRIAL_DAILY。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_DAILY : RoleCommand
    {
        public override ushort GetMsgID() { return 15166; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_DAILY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15167：ThemeComponentSystem.CMD_TACTICAL_TRIAL_GUIDE。
    /// </summary>
    public class CMD_TACTICAL_TRIAL_GUIDE : RoleCommand
    {
        public override ushort GetMsgID() { return 15167; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The guide method yields a DData rather than a task, so FromResult wraps it in an
            // already completed ETTask, and the component call finishes before this method
            // returns.
            return ETTask<DData>.FromResult(SingleComponent<ThemeComponent>.Instance.CMD_TACTICAL_TRIAL_GUIDE(role, args));
        }
    }
}
