/*
 * Registers message id 6127 without overriding ProcessCommand.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class CMD_SECRETMAP_JUMP : RoleCommand
	{
		public override ushort GetMsgID() { return 6127; }
	}
}
