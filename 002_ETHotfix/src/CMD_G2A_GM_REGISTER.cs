/*
 * Inner command that forwards the account, password, idCard and name arguments to the account
 * server's GM registration routine.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_G2A_GM_REGISTER : AInnerCommand
	{
		public override ushort MsgID { get { return 2005; } }

		public override ETTask<DData> Handle(DData args)
		{
			return AccountServerComponentSystem.GMRegister(SingleComponent<AccountServerComponent>.Instance,
				args.QueryString("account"), args.QueryString("password"), args.QueryString("idCard"), args.QueryString("name"));
		}
	}
}
