/*
 * Handles client commands for a set of limited-time activities on a role: claiming rewards,
 * activity battles, draws, gift choices, exchanges and red packets. Each command reads a theme id
 * from the request and loads that theme state from the role, then runs its checks and returns a
 * CommonError code at the first failed check. Only after the checks pass does it change the
 * theme's counters (ProgValue, ProgValue2, ProgValue3 and the flags), spend items or diamonds,
 * grant bonuses and build a DData reply. Battle activities take more than one call: a start
 * command registers a battle and its seed on the Player, an optional jump command checks that
 * seed, and a settle command verifies the result and removes the battle. Some settings made by one
 * command are checked by another: for example, CMD_CHAIN_GROUP_SELECT sets the SelectGroup that
 * CMD_CUSTOMGIFT_SET requires for group-mutex gifts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
	public static partial class ThemeComponentSystem
	{
		#region 活动基础 -------------------------------------------------------------------------------------
		
		/// <summary>
		/// 活动奖励领取
		/// </summary>
		public static async ETTask<DData> CMD_THEME_ASSIGN_GET(this ThemeComponent self, Role role, DData args)
		{
			// The theme may be null here; CheckThemeAssignGet gets it as it is, so the null case
			// must be handled inside that check.
			var theme = role.GetTheme<ThemeAssign>(args.QueryInt("id"));
			//检测活动
			var error = self.CheckThemeAssignGet(role, theme);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}
			// The amount handed out is the accumulated progress. It is read before both counters
			// are zeroed. For example, ProgValue 40 grants 40 of the configured item and leaves
			// ProgValue and BalanceValue at 0.
			var value = theme.ProgValue;
			theme.ProgValue = 0;
			theme.BalanceValue = 0;
			
			var conf = theme.GetConfig();
			role.GiveBonus(conf.GetItem(), value, conf.Name);
			
			//任务进度
			role.AddThemeProg(53, 1);
			
			return ResponseUtil.Success;
		}
		
		#endregion
		
		#region 跨服废墟 ------------------------------------------------------------------------------------=
		
		/// <summary>
		/// 跨服废墟战斗
		/// </summary>
		public static async ETTask<DData> CMD_THEME_DISPLAY_BATTLE(this ThemeComponent self, Role role, DData args)
		{
			// No battle is registered on the Player here, unlike the other battle commands. The
			// reply's seed is the local value 0.
			var theme = role.GetTheme<ThemeDisplay>(args.QueryInt("id"));
			//检测活动
			var error = self.CheckDisplayBattle(role, theme, args.QueryInt("cond"));
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}
			
			//ACTION
			long seed = 0;
			// The theme id and the chosen chapter condition are stored on the player's Other data,
			// so the next step can find which display battle and chapter were picked.
			role.Player.Other.SetInt("ThemeDisplay", theme.ID);
			role.Player.Other.SetInt("ThemeDisplayBaseChapterConfig", args.QueryInt("cond"));
			return new DData("seed", seed);
		}
		
		#endregion
		
		#region 武将自选跨服 ----------------------------------------------------------------------------------
		
		/// <summary>
		/// 选择自选奖励的武将
		/// </summary>
		public static async ETTask<DData> CMD_THEME_PERSENT_SELECT(this ThemeComponent self, Role role, DData args)
		{
			var id = args.QueryInt("id");
			var no = args.QueryInt("no");
			var group = args.QueryInt("group");
			
			var theme = role.GetTheme<ThemePresent>(id);
			// The null check runs before IsOpening, so a missing theme and a closed theme give the
			// same Activity_Over error.
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			
			if (theme.IsBonused(no))
			{
				return ResponseUtil.CommonError("Activity_Bonused");
			}
			
			//检查抽取current记录为0
			int bonus = theme.TotalBonused();
			// The picked group can only be changed while nothing has been drawn. After the first
			// draw, TotalBonused is above 0 and the choice is locked.
			if (bonus > 0)
			{
				return ResponseUtil.CommonError("Theme_Bonus_CantChange");
			}
			
			//检查自选列表
			var cate = theme.GetConfig().GetCategory2<ThemePresentGroupConfigCategory>();
			// The group id is only checked against the theme's group category. The slot number
			// `no` is not checked against the present configs here.
			if (cate.Get(group) == null)
			{
				return ResponseUtil.CommonError("Data_Error");
			}
			//ACTION
			theme.SetDrawBonus(no, group);
		
			//SEND REP
			DData rep = await ResponseUtil.SuccessTask();
			return rep;
		}
		
		/// <summary>
		/// 自选武将抽取
		/// </summary>
		public static async ETTask<DData> CMD_THEME_PERSENT_DRAW(this ThemeComponent self, Role role, DData args)
		{
			var id = args.QueryInt("id");
			
			var theme = role.GetTheme<ThemePresent>(id);
			//检测活动
			var error=theme.CheckPresentDraw();
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}
		
			//select draw
			//draw weight
			int drawCount = theme.GetDrawCount() + 1;
			var presentDrawCate = theme.GetConfig().GetCategory3<ThemeConfigCategory>();
			var drawCfg = presentDrawCate.Get(drawCount) as IThemePresentDrawConfig;
		
			//draw theme
			var presentCates = new List<IThemePresentConfig> ();
			var presentThemeCfgs = theme.GetConfigs();
			// The pool holds entries not yet won whose MinDraw has been reached. On draw 3, an
			// entry with MinDraw 4 is left out, and an entry already marked bonused is never drawn
			// again.
			foreach (IThemePresentConfig presentCfg in presentThemeCfgs.Values)
			{
				if (!theme.IsBonused(presentCfg.No) && drawCount >= presentCfg.MinDraw)
				{
					presentCates.Add(presentCfg);
				}
			}
			if (presentCates.Count <= 0)
			{
				return ResponseUtil.CommonError("Activity_AllBonused");
			}
			// Weighted pick over the remaining pool, using each entry's Weight.
			var targetCfg = RandomX.I.Select(presentCates, (cfg) => cfg.Weight);
			int bonus = theme.GetDrawBonus(targetCfg.No);
			var presentGrpCate = theme.GetConfig().GetCategory2<ThemePresentGroupConfigCategory>();
			ThemePresentGroupConfig presentCfgGroup = null;
			// A group picked earlier through CMD_THEME_PERSENT_SELECT is stored as the slot's draw
			// bonus and wins here. With no pick (0), the slot's own Group is looked up with a
			// second key of 0.
			if (bonus > 0)
			{
				presentCfgGroup = presentGrpCate.Get(bonus);
			}
			else
			{
				presentCfgGroup = presentGrpCate.GetConfig(targetCfg.Group, 0);
			}
			// The slot is marked won before the cost and the grant. This takes it out of the pool
			// for later draws and raises TotalBonused, which locks CMD_THEME_PERSENT_SELECT.
			theme.SetBonused(targetCfg.No, true);
			role.CostItem(drawCfg.DrawItem, drawCfg.DrawNum, theme.GetConfig().Name);
			role.GiveBonus(presentCfgGroup.ItemId, presentCfgGroup.Num, theme.GetConfig().Name, 1);
			var rep = new DData();
			rep.Set("no", targetCfg.No);
			rep.Set("item", presentCfgGroup.ItemId);
			rep.Set("num", presentCfgGroup.Num);
			return rep;
		}
		
		#endregion
		
		#region 远野之战 ------------------------------------------------------------------------------------
		
		/// <summary>
		/// 远野之战战斗
		/// </summary>
		public static async ETTask<DData> CMD_THEME_TOHNOTOWER_BATTLE(this ThemeComponent self, Role role, DData args)
		{
			var id = args.QueryInt("id");
			var no = args.QueryInt("no");
			
			var theme = role.GetTheme<ThemeTohnoTower>(id);
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			
			// ProgValue2 counts battles started but not won. It reaches at most 10 here, because a
			// win in the settle command gives the count back.
			if (theme.ProgValue2 >= 10)
			{
				return ResponseUtil.CommonError("Theme_TohnoTower_NoBattleCount");
			}
			
			//检查副本
			var conf = theme.GetConfig(no);
			if (conf == null)
			{
				return ResponseUtil.CommonError("Data_Error");
			}
			//检查解锁
			if (!theme.CheckTohnoTowerUnlock(no))
			{
				return ResponseUtil.CommonError("Activity_Locked");
			}
		
			//ACTION
			theme.ProgValue2 += 1;
			// The generated id is the battle seed. It is registered with the Player, returned to
			// the client, and later compared by the jump command.
			var seed = IdGenerater.GenerateId();
			BattleType battleType = BattleType.TohnoTower;
			role.Player.AddBattle(battleType, seed, TeamType.TohnoTower);
			// 关卡：远野之塔章节的第 Level 关
			role.Player.AddBattleFills(battleType, new DData("cpt", (int)LevelType.TohnoTower, "lv", conf.QueryInt("Level")));
			return new DData("seed", seed);
		}

		/// <summary>
		/// 远野之战战斗结算 
		/// </summary>
		public static async ETTask<DData> CMD_THEME_TOHNOTOWER_BATTLE_OVER(this ThemeComponent self, Role role, DData args)
		{
			var isWin = args.QueryBoolean("isWin");
			var id = args.QueryInt("id");
			var no = args.QueryInt("no");
			var starBit = args.QueryInt("B");
			
			BattleType battleType = BattleType.TohnoTower;
			// No IsOpening check is done here, so a battle started while the theme was open can
			// still be settled.
			var theme = role.GetTheme<ThemeTohnoTower>(id);
			//检查副本
			var conf = theme.GetConfig(no);
			if (conf == null)
			{
				return role.Player.CommonError(battleType, "Data_Error");
			}
			//检查解锁
			if (!theme.CheckTohnoTowerUnlock(no))
			{
				return role.Player.CommonError(battleType, "Activity_Locked");
			}
		
			//编队服务器战报
			bool isJump = args.QueryBoolean("isJump");
			// A jump battle reuses the report stored by the jump command. If that is missing, or
			// this is not a jump, the battle is replayed on the server through QueryBattleAuto.
			DData battleDb = isJump ? role.Player.GetBattleDb(battleType) : null;
			if (battleDb == null)
			{
				battleDb = await BattleHelper.QueryBattleAuto(battleType, role.Player, args);
				if (battleDb != null && !battleDb.IsSuccess())
				{
					return role.Player.CommonError(battleType, battleDb);
				}
			}
			// With a server report, the client's isWin must equal the report's iswin. If no report
			// came back, a claimed win is rejected and a claimed loss is accepted.
			if (battleDb == null ? isWin : battleDb.QueryBoolean("iswin") != isWin)
			{
				return role.Player.CommonError(battleType, "Battle_NotMatch");
			}
		
			//清除战斗信息
			role.Player.RemoveBattle(battleType);
		
			//ACTION
			var response = new DData();
			if (isWin)
			{
				// A win gives back the try that the start command counted in ProgValue2.
				theme.ProgValue2 -= 1;
		
				//检查星级
				int currentStar = theme.GetTohnoTowerFlagValue(no);
				int currentStarCount = BitsHelper.GetBitsCount(currentStar, true);
				int newStarCount = BitsHelper.GetBitsCount(starBit, true);
				// The reported mask replaces the stored one when it has at least as many stars. If
				// it has fewer, the stored mask and its count are kept, so the loop below grants
				// nothing.
				bool hasNew = newStarCount >= currentStarCount;
				if (!hasNew)
				{
					starBit = currentStar;
					newStarCount = currentStarCount;
				}
				if (hasNew)
				{
					theme.SetTohnoTowerFlagValue(no, starBit);
				}
		
				// Once a stage has 3 stars its milestones are all paid, and the bonus step is
				// skipped.
				if (currentStarCount != 3)
				{
					//处理里程碑奖励
					var bonusInfos = conf.GetBonusInfos();
					bool hasBonus = false;
					// One milestone is granted for each newly earned star, indexed by star count.
					// Going from 1 to 3 stars grants bonusInfos[1] and bonusInfos[2]. Indexes past
					// the end of the list are skipped.
					for (int i = currentStarCount; i < newStarCount; i++)
					{
						if (bonusInfos.Count > i)
						{
							role.Player.GiveBonus(bonusInfos[i].Type, bonusInfos[i].ClassId, bonusInfos[i].Amount, "远野之战", 0);
							hasBonus = true;
						}
					}
					if (hasBonus)
					{
						// The bonus is only exported into the reply when at least one milestone
						// was granted.
						DData rbonus = role.Player.Role.ExportBonus();
						response.Set("bonus", rbonus);
					}
				}
			}
			response.Set("isWin", isWin);
			return response;
		}

		/// <summary>
		/// 远野之战跳过战斗
		/// </summary>
		public static async ETTask<DData> CMD_THEME_TOHNOTOWER_BATTLE_JUPM(this ThemeComponent self, Role role, DData args)
		{
			var id = args.QueryInt("id");
			var no = args.QueryInt("no");
			var theme = role.GetTheme<ThemeTohnoTower>(id);
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			
			//检查副本
			var conf = theme.GetConfig(no);
			if (conf == null)
			{
				return ResponseUtil.CommonError("Data_Error");
			}
			//检查解锁
			if (!theme.CheckTohnoTowerUnlock(no))
			{
				return ResponseUtil.CommonError("Activity_Locked");
			}
		
			// The seed sent by the client must equal the one registered by
			// CMD_THEME_TOHNOTOWER_BATTLE for this battle type.
			var seed = args.QueryLong("seed");
			BattleType battleType = BattleType.TohnoTower;
			if (seed != role.Player.GetBattleSeed(battleType))
			{
				return ResponseUtil.CommonError("Battle_NotMatch");
			}
		
			var response = new DData();
			// A non-null result from StartJumpBattle is returned as it is. Otherwise the reply is
			// the response object that StartJumpBattle was given to fill.
			var result = await BattleHelper.StartJumpBattle(battleType, role.Player, args, response);
			if (result != null)
			{
				return result;
			}
			return response;
		}

		/// <summary>
		/// 远野之战扫荡
		/// </summary>
		public static async ETTask<DData> CMD_THEME_TOHNOTOWER_WIPE(this ThemeComponent self, Role role, DData args)
		{
			var id = args.QueryInt("id");
			var no = args.QueryInt("no");
			
			var theme = role.GetTheme<ThemeTohnoTower>(id);
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			
			//检查副本
			var cate = theme.GetConfig().GetCategory2<ThemeConfigCategory>();
			// Sweep rewards come from the second config category, looked up by stage number with a
			// second key of 0. This is a different lookup from the battle's GetConfig(no).
			var conf = cate.GetConfig(no, 0);
			if (conf == null)
			{
				return ResponseUtil.CommonError("Data_Error");
			}
			//detection
			var error = theme.CheckTohnoTowerSweep(no);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}
			//COST 开销
			int costNum = CommonConfig.ThemeTohnoTowerCost[theme.ProgValue];
			role.UseDiamond(costNum, "远野之战");
			//ACTION
			role.GiveBonus(conf.GetBonusInfos(), theme.GetConfig().Name);
			// The counter goes up only after paying and granting, so the next sweep reads the next
			// cost entry.
			theme.ProgValue += 1;
			
			//任务进度
			role.AddThemeProg(59, 1);
			
			DData rep = await ResponseUtil.SuccessTask();
			return rep;
		}
		#endregion

		#region 红将抢夺 ---------------------------------------------------------------------
		
		/// <summary>
		/// 发送红包
		/// </summary>
		public static async ETTask<DData> CMD_THEME_RED_PACKET_SEND(this ThemeComponent self, Role role, DData args)
		{
			var theme = role.GetTheme<ThemeRedPacket>(args.QueryInt("id"));
			var p1 = args.QueryInt("p1");
			var p2 = args.QueryInt("p2");
			var p3 = args.QueryInt("p3");
			var cate = RedPacketConfigCategory.Instance;
			// p1 is the red packet config id. It is also the item charged below, one per packet
			// sent.
			var cfg = cate.Get(p1);
			if (cfg == null)
			{
				return ResponseUtil.CommonError("Data_Error");
			}
			//检测发放活动
			var error = self.CheckRedPacketSend(role, theme, p1, p3);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}
		
			//COST
			role.Cost(cfg.Id, 1, "发送红包");
			// One of the config's RandomKeys is picked, and it must parse as an int. It is passed
			// to AddPacket with the other packet parameters.
			string rk = RandomX.I.SelectItem(cfg.RandomKeys);
			var redPacketComponent = SingleComponent<RedPacketComponent>.Instance;
			// The legion guid is null when the role has no legion.
			var pid = redPacketComponent.AddPacket(role.Guid, role.Name, App.DistId, theme.ID, cfg.Id, p2, p3, int.Parse(rk), role.Legion?.Guid);
			//每日红包记录
			if (role.Daily.RedPacketDailyHistory == null)
			{
				role.Daily.RedPacketDailyHistory = new DData();
			}
			// Each sent packet is logged in the daily history under the current game time, with
			// the packet config id as the value.
			role.Daily.RedPacketDailyHistory.Set(DateMgr.Game.Now.ToString(), cfg.Id);
			role.Daily.RedPacketDailyHistory = role.Daily.RedPacketDailyHistory;
			//SEND REP
			var result = new DData();
			// While fewer than 10 daily grabs are recorded, the sender grabs their own packet at
			// once, and the grab result becomes the reply. Types 3, 4 and 5 of p3 pass true as the
			// third argument. At 10 or more, an empty DData is returned.
			if (role.Daily.RedPacketDailyTimes < 10)
			{
				result = await redPacketComponent.TryRewardRedPacket(role, pid, p3 == 4 || p3 == 5 || p3 == 3, false);
			}

			return result;
		}

		/// <summary>
		/// 抢红包
		/// </summary>
		public static async ETTask<DData> CMD_THEME_RED_PACKET_REWARD(this ThemeComponent self, Role role, DData args)
		{
			var theme = role.GetTheme<ThemeRedPacket>(args.QueryInt("id"));
			var p1 = args.QueryString("p1");
			var p2 = args.QueryBoolean("p2");
			//检测抢红包活动
			var error = self.CheckRedPacketReward(role, theme);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}
			// p1 is the packet id string from AddPacket. The trailing true marks this as a grab
			// from the reward command, while the send path passes false.
			var result = await SingleComponent<RedPacketComponent>.Instance.TryRewardRedPacket(role, p1, p2, true);

			return result;
		}
		
		#endregion
		
		
		#region 天魔的挑战---------------------------------------------------------------------------
		
		/// <summary>
		/// 天魔的挑战
		/// </summary>
		public static async ETTask<DData> CMD_BOSS_RISE_PLAY(this ThemeComponent self, Role role, DData args)
		{
			var id = args.QueryInt("id");
			var handler = self.GetRankHandler(id);
			if (handler == null)
			{
				return ResponseUtil.CommonError("Data_Error");
			}
			
			var theme = role.GetTheme<BossRiseBattle>(id);
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			// The rank handler's rule is checked as well as the theme's own opening state. Either
			// one failing gives Activity_Over.
			if (!handler.CheckRule())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			
			var seed = IdGenerater.GenerateId();
			var response = new DData("seed", seed);
			role.Player.AddBattle(BattleType.BossRise, seed, TeamType.BossRise);
			// The burden bit mask picked for this run is stored in ProgValue3. The settle command
			// reads it back to recompute the battle and to weight the score.
			theme.ProgValue3 = args.QueryInt("burdensBit");
			
			var info = theme.GetBossRiseBattleData(handler.Stage);
			//手动塞入参数，前后端都要使用
			args.SetInt("level", info.Level);
			args.SetInt("boss", info.BossId);
			var result = await BattleHelper.StartJumpBattle(BattleType.BossRise, role.Player, args, response);
			if (result != null)
			{
				return result;
			}
			return response;
		}

		/// <summary>
		/// 天魔的挑战战斗结算
		/// </summary>
		public static async ETTask<DData> CMD_BOSS_RISE_BALANCE_GAME(this ThemeComponent self, Role role, DData args)
		{
			var id = args.QueryInt("id");
			var handler = self.GetRankHandler(id);
			if (handler == null)
			{
				return ResponseUtil.CommonError("Data_Error");
			}
			var theme = role.GetTheme<BossRiseBattle>(id);
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			if (!handler.CheckRule())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
		
			//编队服务器战报
			bool isJump = args.QueryBoolean("isJump");
			DData battleDb = isJump ? role.Player.GetBattleDb(BattleType.BossRise) : null;
			if (battleDb == null)
			{
				//手动塞入参数，前后端都要使用
				var info = theme.GetBossRiseBattleData(handler.Stage);
				args.SetInt("level", info.Level);
				args.SetInt("boss", info.BossId);
				args.SetInt("burdensBit", theme.ProgValue3);
				battleDb = await BattleHelper.QueryBattle(BattleType.BossRise, role.Player, args);
				if (!battleDb.IsSuccess())
					return battleDb;
			}
			var damage = battleDb.QueryLong("checkDamage");
			//移除战斗
			role.Player.RemoveBattle(BattleType.BossRise);
		
			float burdenScore = 0;
			// Burden ids are taken as 1..Count. Each burden whose id bit is set in the saved mask
			// adds its Score to a multiplier.
			for (var i = 0; i < BossRiseBattleBurdenConfigCategory.Instance.Values.Count; i++)
			{
				var burdenConfig = BossRiseBattleBurdenConfigCategory.Instance.Get(i + 1);
				if (BitsHelper.CheckBit(theme.ProgValue3, burdenConfig.Id))
				{
					burdenScore += burdenConfig.Score;
				}
			}
			// score = damage × (1 + burden sum) / 200000, truncated. For example, 1,000,000 damage
			// with burdens summing 0.5 gives 1,500,000 / 200000 = 7.5, so 7.
			int score = (int) (damage * (1 + burdenScore) / 200000);
			// ProgValue and ProgValue2 each keep the highest score seen. Only beating ProgValue2
			// sets isHigh and submits the score to the rank under the handler's RankDate.
			if (score > theme.ProgValue)
			{
				theme.ProgValue = score;
			}
			bool isHigh = false;
			if (score > theme.ProgValue2)
			{
				isHigh = true;
				theme.ProgValue2 = score;
				await TryInsertRankAsync(self, role, theme, score, handler.RankDate);
			}
			
			var rep = new DData();
			//TEAM CHECK 
			var team = role.Player.GetBattleTeam(BattleType.BossRise);
			// The battle team and battle version are returned only when team checking is on.
			if (team != null && Define.CheckTeam)
			{
				rep.Set("team", team);
				rep.Set("sver", BattleMgr.FVersion);
			}
			
			var cfg = theme.GetConfig();
			if (cfg != null)
			{
				// Theme config 113 and theme config 141 each feed a different daily task event.
				// Other theme ids feed none.
				switch (cfg.ThemeId)
				{
					case 113:
						//设置每日任务事件
						role.AddThemeProg(83, 1);
						break;
					case 141:
						//设置每日任务事件
						role.AddThemeProg(110, 1);
						break;
				}
			}
			
			rep.Set("p1", score);
			rep.Set("p2", damage);
			rep.Set("p3", isHigh);
		
			return rep;
		}
		#endregion	
		
		
		#region 命运拼图 ---------------------------------------------------------------------------

		/// <summary>
		/// 命运拼图 选择组
		/// </summary>
		public static async ETTask<DData> CMD_CHAIN_GROUP_SELECT(this ThemeComponent self, Role role, DData args)
		{
			var id = args.QueryInt("id");
			var group = args.QueryInt("g");
			var theme = role.GetTheme<ThemeChainGift>(id);
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}

			// Group selection applies only to themes whose groups exclude each other.
			// CMD_CUSTOMGIFT_SET refuses those themes until a group is chosen here.
			if (!theme.IsGroupMutex())
			{
				return ResponseUtil.CommonError("Data_Error");
			}

			// The choice is made once: any SelectGroup above 0 counts as already chosen. The group
			// value itself is not validated here.
			if (theme.SelectGroup > 0)
			{
				return ResponseUtil.CommonError("Theme_Gift_GroupSelected");
			}
			theme.SelectGroup = group;
			return ResponseUtil.Success;
		}
		#endregion
		
		
		#region 寻宝达人进阶大礼包 ---------------------------------------------------------------
		/// <summary>
		/// 寻宝达人进阶大礼包设置
		/// </summary>
		public static async ETTask<DData> CMD_HERO_BOOST_SELECT(this ThemeComponent self, Role role, DData args)
		{
			var id = args.QueryInt("id");
			var unit = args.QueryInt("unit");
			var theme = role.GetTheme<ThemeHeroBoostGift>(id);
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			// The unit must exist for this theme id in the unit config. A later call may overwrite
			// an earlier choice, since SelectUnit is not checked first.
			if (HeroBoostGiftUnitConfigCategory.Instance.Exists(id, unit) == false)
			{
				return ResponseUtil.CommonError("Data_Error");
			}
			theme.SelectUnit = unit;
			return ResponseUtil.Success;
		}
		#endregion
		
		#region 红包雨 -------------------------------------------------------------------------
		public static async ETTask<DData> CMD_REDPACKETRAIN_REWARD(this ThemeComponent self, Role role, DData args)
		{
			//活动检查
			var id = args.QueryInt("id");
			var theme = role.GetTheme<RedPacketRain>(id);
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}

			var data = theme.ProgValue;
			//检查次数
			if (data >= 1)
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			
			//检查类型
			var type = args.QueryInt("t");
			//随机count
			var rds = RedPacketRainConfigCategory.Instance.GetConfigs(type);
			if (rds == null || rds.Count == 0)
			{
				return ResponseUtil.CommonError("Data_Error");
			}
			
			//扣次数，发奖励
			theme.ProgValue += 1;
			
			var count = args.QueryInt("n");
			// The client's card count is capped at 8. For example, n = 12 yields 8 cards.
			if (count > 8)
			{
				count = 8;
			}
			var cards = new int[count];
			for (var i = 0; i < count; i++)
			{
				// Each card draws an index from the type's weight list and reads that entry from
				// the same type's config list. Null entries leave the card at 0 and grant nothing.
				var index = RandomX.I.Select(RedPacketRainConfigCategory.Instance.GetWeight(type), -1);
				var c = rds[index];
				if (c != null)
				{
					cards[i] = c.Id;
					role.GiveBonus(c.GetFirstBonus(), "红包雨", 1);
				}
			}

			return new DData("result", cards);
		}
		#endregion
		
		#region 定制礼包 ---------------------------------------------------------------
		
		/// <summary>
		/// 定制礼包选择
		/// </summary>
		public static async ETTask<DData> CMD_CUSTOMGIFT_SET(this ThemeComponent self, Role role, DData args)
		{
			var id = args.QueryInt("id");
			var no = args.QueryInt("no");
			var list = args.QueryIntList("list");

			var theme = role.GetTheme<ThemeCustomGift>(id);
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			var tc = theme.GetConfig(no);
			if (tc == null)
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			
			if (theme.IsSellout(no))
			{
				return ResponseUtil.CommonError("Activity_Purchased");
			}
			
			// Only gift entries that define Custom slots can be customised.
			if ((tc.Custom?.Length ?? 0) <= 0)
			{
				return ResponseUtil.CommonError("GiftPack_NotCustom");
			}
			
			// A chain-gift theme with mutually exclusive groups must have a group chosen through
			// CMD_CHAIN_GROUP_SELECT first.
			if (theme is ThemeChainGift sp && sp.SelectGroup <= 0 && sp.IsGroupMutex())
			{
				return ResponseUtil.CommonError("Theme_Gift_NoSelected");
			}
			//选择检查
			var error = theme.CheckSetCustom(no, list, role.Player);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}
			
			// The list is read in pairs, so [a, b, c, d] calls SetCustom(no, a, b) and then
			// SetCustom(no, c, d). CheckSetCustom sees the whole list first.
			for (var i = 0; i < list.Count; i += 2)
			{
				theme.SetCustom(no, list[i], list[i + 1]);
			}
			return ResponseUtil.Success;
		}
		#endregion
		
		#region 春兰兑换礼包 ---------------------------------------------------------------
		/// <summary>
		/// 用英灵兑换
		/// </summary>
		public static async ETTask<DData> CMD_SPRING_EXCHANGE(this ThemeComponent self, Role role, DData args)
		{
			var id = args.QueryInt("id");
			var theme = role.GetTheme<SpringExchange>(id);
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			
			var tcfg = theme.GetConfig(1);
			if (tcfg == null)
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			//检测唯一
			if (theme.IsBonused(tcfg.No))
			{
				return ResponseUtil.CommonError("Activity_Bonused");
			}
			
			var cfg = theme.GetConfig(1) as SpringExchangeConfig;
			if ((cfg.CostItems?.Length ?? 0) <= 0)
			{
				//必须英灵兑换时，如果没配，不可用
				return ResponseUtil.CommonError("Activity_Over");
			}
			bool fullCost = true;
			// CostItems and CostNums are parallel arrays. Every cost is checked before any is
			// spent, so a shortfall in one item consumes nothing.
			for (int i = 0, len = cfg.CostItems.Length; i < len; i++)
			{
				//检查英灵够
				if (role.GetItemNum(cfg.CostItems[i]) < cfg.CostNums[i])
				{
					fullCost = false;
					break;
				}
			}
			if (!fullCost)
			{
				return ResponseUtil.CommonError("NotEnough_Item");
			}
			
			for (int i = 0, len = cfg.CostItems.Length; i < len; i++)
			{
				//ACTION
				role.CostItem(cfg.CostItems[i], cfg.CostNums[i], tcfg.Name);
			}
			theme.SetBonused(cfg.No, true);
			//GIVE BONUS
			role.GiveBonus(cfg.GetBonusInfos(), tcfg.Name);
		
			return ResponseUtil.Success;
		}
		
		/// <summary>
		/// 使用钻石兑换
		/// </summary>
		public static async ETTask<DData> CMD_SPRING_EXCHANGE_BUY(this ThemeComponent self, Role role, DData args)
		{
			var id = args.QueryInt("id");
			var theme = role.GetTheme<SpringExchange>(id);
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError("Activity_Over");
			}
			//十二天后才可钻石购买
			if (DateMgr.Game.Now < theme.StartTime + Define.ONE_DAY_SECONDS * 12)
			{
				return ResponseUtil.CommonError("Hero_Bonus_Time");
			}
			//检查兑换项目
			var exchange = args.QueryInt("item");
			if (exchange <= 0)
			{
				return ResponseUtil.CommonError("Data_Error");
			}
			var cfg = theme.GetConfig(1) as SpringExchangeConfig;
			if ((cfg.CostItems?.Length ?? 0) <= 0)
			{
				//没配置兑换道具 不可用
				return ResponseUtil.CommonError("Activity_Over");
			}
			// Only an item listed among entry 1's CostItems can be bought. Exactly one is granted
			// for a fixed 500 of currency class 1002.
			if (!cfg.CostItems.Contains(exchange))
			{
				return ResponseUtil.CommonError("Item_NoExist");
			}
			
			//检查礼包不是道具
			var itmCnt = role.Player.GetItemNum(exchange);
			// The buy is refused while the role holds any of that item, so at most one can be held
			// through this route.
			if (itmCnt > 0)
			{
				return ResponseUtil.CommonError("Activity_Shopout");
			}
			
			const int CURR_CLASS = 1002;
			const int COST = 500;
			if (!role.CheckCost(CURR_CLASS, COST))
			{
				return ResponseUtil.CommonError("NotEnough_Diamond");
			}
			
			//ACTION
			role.UseDiamond(COST, theme.GetConfig().Name);
			role.GiveBonus(exchange, 1, theme.GetConfig().Name);
			
			return ResponseUtil.Success;
		}
		#endregion
		
		#region 烟火大转盘 ----------------------------------------------------------------
		public static async ETTask<DData> CMD_FIREWORKS_DRAW(this ThemeComponent self, Role role, DData args)
		{
			var theme = role.GetTheme<FireworksDraw>(args.QueryInt("id"));
			var num = args.QueryInt("num");
			
			var error = self.CheckFireworksDraw(role, theme, num);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}

			var themeCfg = theme.GetConfig();
			var drawCate = themeCfg.GetCategory3<FireworksDrawPropConfigCategory>();

			// The whole cost of num draw items is taken once, before any draw is rolled.
			role.CostItem(themeCfg.GetItem(), num, themeCfg.Name);

			// The guard counter goes into each Draw by ref, so its changes carry from one draw to
			// the next in this batch. The result is saved back to SGuardCount after the loop.
			var tolerance = theme.SGuardCount;
			int flipValue = 0;
			var cards = new int[num];
			var seeds = new int[num];
			for (int i = 0; i < num; i++)
			{
				var cfg = DrawHelper.Draw(drawCate, theme.ID, RandomX.I, 100, ref tolerance);
				cards[i] = cfg.Id;
				// Each card also gets a random int seed, returned to the client next to the card
				// ids.
				seeds[i] = RandomX.I.Next();
				var bonus = cfg.GetBonusInfos();
				role.GiveBonus(bonus, themeCfg.Name, 1);
				//翻牌
				flipValue = checked(flipValue + cfg.FlipValue);
				FireworksDraw.CollectedFlag.Set(theme, cfg.No, true);
				if (cfg.IsBroadcast)
				{
					role.Player.Horn(HornType.FireworksDraw, role.Name, themeCfg.Id, cfg.Id);
				}
			}

			// The batch's flip total is added to both ProgValue and ProgValue3, and ProgValue2
			// counts draws made. The rank entry is then refreshed with RankScore, keyed by the
			// theme's StartTime.
			theme.ProgValue = checked(theme.ProgValue + flipValue);
			theme.ProgValue3 = checked(theme.ProgValue3 + flipValue);
			theme.SGuardCount = tolerance;
			theme.ProgValue2 = checked(theme.ProgValue2 + num);
			role.AddDailyRecord(1029, num);
			self.TryInsertRank(role, theme, theme.RankScore, theme.StartTime);
			var rep = new DData();
			rep.Set("cards", cards);
			rep.Set("seeds", seeds);
			return rep;
		}
		#endregion
	}
}
