/*
 * One-way inner message that reports a login to the account server with the account string, uid as
 * long and dist as integer.
 */
using ETModel;

namespace ETHotfix
{
	public class MSG_G2A_REPORT_LOGIN : AInnerMessage
	{
		public override ushort MsgID { get { return 2002; } }

		protected override ETTask Process(DData args)
		{
			return AccountServerComponentSystem.ReportLogin(SingleComponent<AccountServerComponent>.Instance,
				args.QueryString("account"), args.QueryLong("uid"), args.QueryInt("dist"));
		}
	}
}
