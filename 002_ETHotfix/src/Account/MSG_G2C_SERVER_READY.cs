using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Message 5004: a game server is ready and tells the charge server its dist.
	/// </summary>
	public class MSG_G2C_SERVER_READY : AInnerMessage
	{
		public override ushort MsgID => IMSGID.MSG_G2C_SERVER_READY;

		protected override ETTask Process(DData args)
		{
			return ChargeServerComponentSystem.ServerReady(SingleComponent<ChargeServerComponent>.Instance, args.QueryInt("dist"));
		}
	}
}
