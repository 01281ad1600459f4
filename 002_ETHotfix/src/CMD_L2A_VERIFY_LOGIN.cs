/*
 * Inner command that has the account server verify a login from the account, userId and token
 * string arguments.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_L2A_VERIFY_LOGIN : AInnerCommand
	{
		public override ushort MsgID { get { return 2001; } }

		public override ETTask<DData> Handle(DData args)
		{
			return AccountServerComponentSystem.VerifyLogin(
				SingleComponent<AccountServerComponent>.Instance,
				args.QueryString("account"),
				args.QueryString("userId"),
				args.QueryString("token"));
		}
	}
}
