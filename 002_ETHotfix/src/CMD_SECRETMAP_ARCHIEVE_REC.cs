/*
 * Handles message 6131, which claims secret-map achievement rewards. It checks the requested
 * achievement against the chapter finish value. It then grants either that one achievement or
 * every unclaimed achievement of the same chapter whose threshold is reached. Each granted id is
 * marked with 1 in the Archieves data.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class CMD_SECRETMAP_ARCHIEVE_REC : RoleCommand
	{
		public override ushort GetMsgID() { return 6131; }

		public override async ETTask<DData> ProcessCommand(Player player, DData args)
		{
			int id = args.QueryInt("Id");
			bool isAll = args.QueryBoolean("isAll");
			SecretMapInfo mapInfo = player.Role.SecretMapInfo;
			int finishValue = mapInfo.FinishValue;
			SecretMapArchieveConfig config = ConfigComponentHelper.Get<SecretMapArchieveConfig>(ETModel.Game.Scene.GetComponent<ConfigComponent>(), id);
			// Rejects an unknown id, an id already claimed, or an id whose FinishValue is above
			// the player's. This check also applies when isAll is set, so a batch claim needs the
			// named id itself to be claimable.
			if (config == null ||mapInfo.IsRecArchieve(id) || finishValue < config.FinishValue) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}
			DData archieves = mapInfo.Archieves;
			if (archieves == null) 
			{
				archieves = new DData();
			}
			//全部领取
			if (isAll) 
			{
				// Every configured achievement is scanned, and chapter membership is taken from
				// the named config. For example, with finish value 40, the unclaimed chapter
				// entries needing 10 and 30 are granted, but one needing 50 is not.
				IEnumerable<SecretMapArchieveConfig> configs = SecretMapArchieveConfigCategory.Instance.Values;
				foreach (SecretMapArchieveConfig achieveConfig in configs)
				{
					//同章节，还没领取，完成值已达到
					if (config.Chapter == achieveConfig.Chapter && !mapInfo.IsRecArchieve(achieveConfig.Id) && finishValue >= achieveConfig.FinishValue)
					{
						//进行领取
						SecretMapInfoSystem.RecRewards(mapInfo, achieveConfig.Chapter, achieveConfig.Rewards, 0);
						archieves.SetByte(achieveConfig.Id.ToString(), (byte)1);
					}
				}
			}
			else 
			{
				//领取
				SecretMapInfoSystem.RecRewards(mapInfo, config.Chapter, config.Rewards, 0);
				archieves.SetByte(config.Id.ToString(), (byte)1);
			}
			
			// Stored back because Archieves may have been null, and a new DData was created above.
			mapInfo.Archieves = archieves;
			
			return ResponseUtil.Success;
		}
	}
}
