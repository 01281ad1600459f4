/*
 * One-way inner message that reports a charge to the account server with the account string and
 * integer amount.
 */
using ETModel;

namespace ETHotfix
{
	public class MSG_G2A_REPORT_CHARGE : AInnerMessage
	{
		public override ushort MsgID { get { return 2004; } }

		protected override ETTask Process(DData args)
		{
			return AccountServerComponentSystem.ReportCharge(SingleComponent<AccountServerComponent>.Instance,
				args.QueryString("account"), args.QueryInt("amount"));
		}
	}
}
