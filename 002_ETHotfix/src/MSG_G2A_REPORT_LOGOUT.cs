/*
 * One-way inner message that reports a logout to the account server with the account string and
 * the uid as long.
 */
using ETModel;

namespace ETHotfix
{
	public class MSG_G2A_REPORT_LOGOUT : AInnerMessage
	{
		public override ushort MsgID { get { return 2003; } }

		protected override ETTask Process(DData args)
		{
			return AccountServerComponentSystem.ReportLogout(SingleComponent<AccountServerComponent>.Instance,
				args.QueryString("account"), args.QueryLong("uid"));
		}
	}
}
