/*
 * Extension methods on ThemeComponent that serve client and cross-server requests for themed
 * events and manage the component's theme modules and handlers. Most CMD_ methods follow one path:
 * read the role's theme by the "id" argument, pass it to a Check* validator that returns an error
 * key or null, change the theme's counters, and reply with role.ExportBonus(). Init must run
 * Restore before LoadHandlers, so every module exists before handlers are built from the same
 * configs. RefreshState keeps the Opening map that OnEnterWorld uses to drop expired themes from a
 * role and sync the open ones.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ETModel;

namespace ETHotfix
{
	public static partial class ThemeComponentSystem
	{
		private const float MergeBigWatermelonTimeDriftToleranceSeconds = 120f;
		private const float MergeBigWatermelonScoreEstimateDropRatePerSecond = 15f;
		private const float MergeBigWatermelonScoreRateGraceSeconds = 20f;
		internal const int GoldfishTickRate = 20;
		internal const int GoldfishFishCount = 16;
		public const int MergeBigWatermelonPropShake = 1;
		public const int MergeBigWatermelonPropBuoyancy = 2;
		public const int MergeBigWatermelonPropFreeTimes = 1;

		#region CMD

		// 安康限时转盘
		public static async ETTask<DData> CMD_ANNIVERSARY_DRAW(this ThemeComponent self, Role role, DData args)
		{
			AnniversaryCake theme = role.GetTheme<AnniversaryCake>(args.QueryInt("id"));
			int num = args.QueryInt("num");

			// A non-positive count is rejected before validation, so the draw and the layer
			// difference below always work on at least one draw.
			if (num <= 0)
			{
				return ResponseUtil.CommonError();
			}

			string error = CheckCarnivalDraw(self, role, theme, num);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}

			int layer = theme.Layer;

			// A separate DData is allocated only when the client asks for grand prize info; DoDraw
			// fills it, and the reply then wraps bonus and prizes together instead of returning
			// the bare bonus.
			DData grandPrizeItems = args.QueryBoolean("withGrandPrizeInfo") ? new DData() : null;
			bool ret = await DoDraw(self, role, theme, num, CommonConfig.AnniversaryDrawExtraItems, 0, 1, false, grandPrizeItems);

			if (!ret)
			{
				return ResponseUtil.CommonError();
			}

			// Layers gained during this draw are added to ProgValue3, for example Layer 2 before
			// and 5 after adds 3; a zero or negative difference adds nothing.
			int diff = theme.Layer - layer;
			if (diff > 0)
			{
				theme.ProgValue3 += diff;
			}

			DData bonus = role.ExportBonus();
			if (grandPrizeItems == null)
			{
				return bonus;
			}
			else
			{
				return new DData("bonus", bonus, "grandPrizeItems", grandPrizeItems);
			}
		}

		// 安康分红
		public static async ETTask<DData> CMD_ANNIVERSARY_DIVIDEND(this ThemeComponent self, Role role, DData args)
		{
			AnniversaryCake theme = role.GetTheme<AnniversaryCake>(args.QueryInt("id"));
			if (theme == null)
			{
				return ResponseUtil.CommonError();
			}

			Theme_AnniversaryCake handler = self.GetHandler<Theme_AnniversaryCake>(theme.ID);
			if (handler == null)
			{
				// A missing handler answers with zero sum and bonus instead of an error, so the
				// client still gets a well-formed reply.
				return new DData("sum", 0L, "bonus", 0L);
			}

			return await handler.QueryDividend();
		}

		// 超值好礼抽奖
		public static async ETTask<DData> CMD_CARNIVAL_DRAW(this ThemeComponent self, Role role, DData args)
		{
			CarnivalDraw theme = role.GetTheme<CarnivalDraw>(args.QueryInt("id"));
			int num = args.QueryInt("num");
			string error = CheckCarnivalDraw(self, role, theme, num);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}

			DData grandPrizeItems = args.QueryBoolean("withGrandPrizeInfo") ? new DData() : null;
			bool ret = await DoDraw(self, role, theme, num, CommonConfig.CarnivalDrawExtraItems, 0, 1, false, grandPrizeItems);

			if (!ret)
			{
				return ResponseUtil.CommonError();
			}

			DData bonus = role.ExportBonus();
			if (grandPrizeItems == null)
			{
				return bonus;
			}
			else
			{
				return new DData("bonus", bonus, "grandPrizeItems", grandPrizeItems);
			}
		}

		public static async ETTask<DData> CMD_CARNIVAL_CARD_START(this ThemeComponent self, Role role, DData args)
		{
			CarnivalCard theme = role.GetTheme<CarnivalCard>(args.QueryInt("id"));
			int level = args.QueryInt("level");
			string error = CheckCarnivalCardStart(self, role, theme, level);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}

			// Only level 3 counts toward JoinTimes and MaxLevelJoinTimes; other levels start
			// without touching these counters.
			if (level == 3)
			{
				theme.JoinTimes++;
				theme.MaxLevelJoinTimes++;
			}

			// Any pending round is passed to TryBalance before Generate(level) builds the new one,
			// the same order the auto command uses.
			theme.TryBalance();
			theme.Generate(level);

			return ResponseUtil.Success;
		}

		public static async ETTask<DData> CMD_CARNIVAL_CARD_AUTO(this ThemeComponent self, Role role, DData args)
		{
			CarnivalCard theme = role.GetTheme<CarnivalCard>(args.QueryInt("id"));
			int level = args.QueryInt("level");
			string error = CheckCarnivalCardAuto(self, role, theme, level);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}

			theme.TryBalance();

			int score = 0;

			if (level == 3)
			{
				// The upper bound is raised by one because Next excludes its maximum, so the score
				// falls anywhere in the configured inclusive range.
				score = RandomX.I.Next(CommonConfig.CarnivalCardAutoScore[0], CommonConfig.CarnivalCardAutoScore[1] + 1);

				theme.JoinTimes++;
				theme.MaxLevelJoinTimes++;
				theme.AddAutoCardNum(level);

				theme.DailyScore += score;
				theme.TotalScore += score;
				if (score > theme.MaxScore)
				{
					theme.MaxScore = score;
				}

				int progValue = CarnivalCard.BuildScore(score, CommonConfig.CarnivalCardPlayTime[level]);
				theme.ProgValue = progValue;
				// The rank is updated only when the packed score beats the best stored in
				// ProgValue2, while ProgValue always holds the latest result.
				if (progValue > theme.ProgValue2)
				{
					theme.ProgValue2 = progValue;
					TryInsertRank(self, role, theme, progValue);
				}
			}
			else
			{
				// Lower levels grant their reward once; when the level is already bonused, the
				// reply still reports finish with score 0.
				if (!theme.IsBonused(level))
				{
					theme.AddAutoCardNum(level);
					self.DoBonus(role, theme.ID, level);
				}
			}

			// 自动
			DData ret = new DData();
			ret.Set("level", level);
			ret.Set("finish", true);
			ret.Set("score", score);
			ret.Set("bonus", role.ExportBonus());
			return ret;
		}

		public static async ETTask<DData> CMD_CARNIVAL_CARD_VERIFY(this ThemeComponent self, Role role, DData args)
		{
			CarnivalCard theme = role.GetTheme<CarnivalCard>(args.QueryInt("id"));
			int lhs = args.QueryInt("lhs");
			int rhs = args.QueryInt("rhs");
			string error = CheckCarnivalCardVerify(self, role, theme, lhs, rhs);
			if (error != null)
			{
                return ResponseUtil.CommonError(error);
			}

			// A zero card index on either side counts as a failed pair and breaks the match
			// streak.
			if (lhs == 0 || rhs == 0)
			{
				theme.SerialTimes = 0;
			}
			else
			{
				int value1 = theme.GetCardValue(lhs);
				int value2 = theme.GetCardValue(rhs);
				if (value1 != value2)
				{
					theme.SerialTimes = 0;
				}
				else
				{
					// 翻牌
					theme.SetCardFinish(lhs);
					theme.SetCardFinish(rhs);

					theme.SerialTimes++;
					if (theme.SerialTimes > theme.MaxSerialTimes)
					{
						theme.MaxSerialTimes = theme.SerialTimes;
					}

					// 统计
					CarnivalCardPoolConfig config = CarnivalCardPoolConfigCategory.Instance.Get(value1);
					if (config.IsTiming)
					{
						theme.TryAddTime(5);
					}
					else
					{
						theme.AddDailyCardNum(config.Type, 1);
						theme.AddTotalCardNum(config.Type, 1);
					}

					// 积分
					int serialIndex = Math.Min(theme.SerialTimes, CommonConfig.CarnivalCardScorePlus.Length - 1);
					int score = config.Score + CommonConfig.CarnivalCardScorePlus[serialIndex];
					theme.Score += score;
					theme.DailyScore += score;
					theme.TotalScore += score;
				}
			}

			// Level is read before TryContinue or TryBalance, so the reply reports the level that
			// was played even if those calls move the theme on.
			int level = theme.Level;

			DData ret = new DData();
			// At level 3 the round can continue instead of ending; otherwise TryBalance(false)
			// decides if the round ends, and an empty DData means it has not ended.
			if (theme.Level == 3 && theme.TryContinue())
			{
				ret.Set("continue", true);
			}
			else
			{
				if (theme.TryBalance(false))
				{
					ret.Set("level", level);
					ret.Set("finish", true);
					ret.Set("bonus", role.ExportBonus());
				}
			}
			return ret;
		}

		// 分数结算
		public static async ETTask<DData> CMD_CARNIVAL_CARD_BALANCE(this ThemeComponent self, Role role, DData args)
		{
			CarnivalCard theme = role.GetTheme<CarnivalCard>(args.QueryInt("id"));
			string error = CheckCarnivalCardBalance(self, role, theme);
			if (error != null)
			{
                return ResponseUtil.CommonError(error);
			}

			int level = theme.Level;
			DData result = new DData();

			// When balancing does not happen, an empty DData is returned, which the client can
			// tell apart from the finish reply.
			if (theme.TryBalance())
			{
				result.Set("level", level);
				result.Set("finish", true);
				result.Set("bonus", role.ExportBonus());
			}

			return result;
		}

		public static async ETTask<DData> CMD_CARNIVAL_CARD_BUY_TIMES(this ThemeComponent self, Role role, DData args)
		{
			CarnivalCard theme = role.GetTheme<CarnivalCard>(args.QueryInt("id"));
			int num = args.QueryInt("num");
			string error = CheckCarnivalCardBuy(self, role, theme, num);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}

			ThemesConfig config = theme.GetConfig();
			// Each purchased time costs 50 diamonds, for example num 3 charges 150, and the
			// diamonds are spent before BuyTimes grows.
			int price = num * 50;
			role.UseDiamond(price, config.Name);
			theme.BuyTimes += num;

			return ResponseUtil.Success;
		}

		public static async ETTask<DData> CMD_CARNIVAL_DUNGEON_BATTLE(this ThemeComponent self, Role role, DData args)
		{
			CarnivalDungeon theme = role.GetTheme<CarnivalDungeon>(args.QueryInt("id"));

			int no = args.QueryInt("no");
			string error = CheckCarnivalDungeonStart(self, role, theme, no);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}

			// 战斗开始
			long seed = IdGenerater.GenerateId();
			if (no == 9)
			{
				// The theme ID is kept on the player so CMD_CARNIVAL_DUNGEON_BALANCE can find the
				// theme without trusting the client's id.
				role.Player.Other.SetInt("CarnivalDungeon", theme.ID);
				role.Player.AddBattle(BattleType.CarnivalDungeonBoss, seed, TeamType.Attacker, true);
			}
			else
			{
				role.Player.Other.SetInt("CarnivalDungeon", theme.ID);
				role.Player.AddBattle(BattleType.CarnivalDungeon, seed, TeamType.Attacker, true);
			}
			// 关卡：本关的章节与关卡
			ThemeChapterConfig chapter = theme.GetConfig().GetCategory2<ThemeChapterConfigCategory>().GetConfig(no);
			role.Player.AddBattleFills(no == 9 ? BattleType.CarnivalDungeonBoss : BattleType.CarnivalDungeon, new DData("cpt", chapter?.Chapter ?? 0, "lv", chapter?.Level ?? 0));
			return new DData("seed", seed);
		}

		public static async ETTask<DData> CMD_CARNIVAL_DUNGEON_JUMP(this ThemeComponent self, Role role, DData args)
		{
			if (!role.IsUnlock(123))
			{
				return ResponseUtil.CommonError();
			}

			CarnivalDungeon theme = role.GetTheme<CarnivalDungeon>(args.QueryInt("id"));
			int no = args.QueryInt("no");
			string error = CheckCarnivalDungeonStart(self, role, theme, no);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}

			Player player = role.Player;
			BattleType battleType;
			if (no == 9)
			{
				battleType = BattleType.CarnivalDungeonBoss;
				// For the boss stage the client's degree must equal ProgValue, which also selects
				// the boss reward group at balance time.
				if (theme.ProgValue != args.QueryInt("degree"))
				{
					return ResponseUtil.CommonError("Battle_NotMatch");
				}
			}
			else
			{
				battleType = BattleType.CarnivalDungeon;
			}

			long seed = args.QueryLong("seed");
			// Jumping is refused unless the seed matches the one recorded when the battle was
			// started, tying the jump to that battle.
			if (seed != player.GetBattleSeed(battleType))
			{
				return ResponseUtil.CommonError("Battle_NotMatch");
			}

			DData response = new DData();
			DData error2 = await BattleHelper.StartJumpBattle(battleType, player, args, response);
			if (error2 != null)
			{
				return error2;
			}
			return response;
		}

		public static async ETTask<DData> CMD_CARNIVAL_DUNGEON_BALANCE(this ThemeComponent self, Role role, DData args)
		{
			int no = args.QueryInt("no");
			bool isWin = args.QueryBoolean("isWin");
			DData result = new DData("isWin", isWin);
			BattleType battleType = no == 9 ? BattleType.CarnivalDungeonBoss : BattleType.CarnivalDungeon;

			Player player = role.Player;
			// A loss skips all rewards but still reaches RemoveBattle at the end, so the battle
			// record is cleared either way.
			if (isWin)
			{
				int themeId = role.Player.Other.QueryInt("CarnivalDungeon");
				if (themeId <= 0)
				{
					return player.CommonError(battleType, "Battle_NotMatch");
				}

				ThemesConfig config = ThemesConfigCategory.Instance.Get(themeId);
				CarnivalDungeon theme = role.GetTheme<CarnivalDungeon>(themeId);
				if (theme != null)
				{
					// A stage number that differs from the stored progress in ProgValue2 means the
					// activity moved on, so the result is rejected.
					if (theme.ProgValue2 != no)
					{
						return player.CommonError(battleType, "Activity_Refreshed");
					}

					bool isJump = args.QueryBoolean("isJump");

					// 第9个关卡使用伤害数值结算
					DData battleResult = isJump ? player.GetBattleDb(battleType) : null;
					if (battleResult == null)
					{
						battleResult = await BattleHelper.QueryBattleAuto(battleType, player, args, BattleCheckKind.Default);
						if (battleResult != null && !ErrType.IsSuccess(battleResult))
						{
							return player.CommonError(battleType, battleResult);
						}
					}

					if (battleType == BattleType.CarnivalDungeonBoss)
					{
						// The server-checked damage takes priority; the client's damage value is
						// used only when no battle result exists.
						long damage = battleResult?.QueryLong("checkDamage") ?? args.QueryLong("damage");
						CarnivalDungeonGroupConfig group = (theme.GetCategory() as CarnivalDungeonConfigCategory).GetGroup(theme.ProgValue);
						// Every reward tier whose threshold is reached and not yet given is paid
						// once: with thresholds 1000, 5000 and 10000 and damage 6000, the first
						// two are paid and the third stays open for a later attempt.
						foreach (CarnivalDungeonConfig item in group.Configs)
						{
							if (!theme.IsBonused(item.Id) && damage >= item.Damage)
							{
								player.GiveBonus(item.GetBonusInfos(), config.Name);
								theme.SetBonused(item.Id, true);
							}
						}
						if (damage > theme.MaxDamage)
						{
							theme.MaxDamage = damage;
						}
					}
					else
					{
						// Normal stages need a server result whose win flag agrees with the
						// client's claim before any reward is given.
						if (battleResult == null || battleResult.QueryBoolean("iswin") != isWin)
						{
							return player.CommonError(battleType, "Battle_NotMatch");
						}

						// 发放奖励
						int group = theme.GetGroup();
						CarnivalDungeonLevelConfig item = config.GetCategory3<CarnivalDungeonLevelConfigCategory>().GetGroup(group);
						player.GiveBonus(item.GetBonusInfos(), config.Name);
						// Advancing ProgValue2 unlocks the next stage, and the check above then
						// refuses a second balance of this stage.
						theme.ProgValue2 += 1;
					}

					result.Add("bonus", role.ExportBonus());
				}
			}

			player.RemoveBattle(battleType);

			return result;
		}

		public static async ETTask<DData> CMD_CS2G_THEME_RANK_BALANCE(this ThemeComponent self, DData args)
		{
			int id = args.QueryInt("id");
			IThemeRankHandler handler = self.GetRankHandler(id);
			if (handler == null)
			{
				return ResponseUtil.CommonError("IThemeRankHandler");
			}

			// The range start comes from "date" and the end from "time"; DoRankBonus receives them
			// as end first, then begin.
			long begin = args.QueryLong("date");
			long end = args.QueryLong("time");

			List<RankRecord> list = args.QueryList<RankRecord>("list", false);
			if (list != null)
			{
				handler.DoRankBonus(list, end, begin);
			}

			// The event log line is written even when no list was sent and no rewards were given.
			Log.Event("跨服活动排行", $"[{DateMgr.Game.GetTimeDesc(begin, "yyyyMMddHHmmss")}-{DateMgr.Game.GetTimeDesc(end, "yyyyMMddHHmmss")}]{handler.Name}跨服活动排行奖励已发放。");

			return ResponseUtil.Success;
		}

		public static async ETTask<DData> CMD_CS2G_ANNIVERSARY_GAME_CAMP_BONUS(this ThemeComponent self, DData args)
		{
			await ETTask.CompletedTask;

			int id = args.QueryInt("id");
			Theme_AnniversaryGame handler = self.GetHandler<Theme_AnniversaryGame>(id);
			if (handler == null)
			{
				return ResponseUtil.CommonError("Theme_AnniversaryGame");
			}

			int rank = args.QueryInt("rank");
			long time = args.QueryLong("time");

			List<RankRecord> list = args.QueryList<RankRecord>("list", false);
			if (list != null)
			{
				// 排行奖励
				handler.DoCampSettlement(list, rank, time);
			}

			return ResponseUtil.Success;
		}

		public static async ETTask<DData> CMD_CS2G_ANNIVERSARY_CAKE_DIVIDEND(this ThemeComponent self, DData args)
		{
			await ETTask.CompletedTask;

			int id = args.QueryInt("id");
			Theme_AnniversaryCake handler = self.GetHandler<Theme_AnniversaryCake>(id);
			if (handler == null)
			{
				return ResponseUtil.CommonError("Theme_AnniversaryCake");
			}

			long sum = args.QueryLong("sum");
			long time = args.QueryLong("time");

			List<RankRecord> list = args.QueryList<RankRecord>("list", false);
			if (list != null)
			{
				// 分红奖励
				handler.DoDividendBonus(list, sum, time);
			}

			return ResponseUtil.Success;
		}

		// 兑换虚拟道具
		public static async ETTask<DData> CMD_ZONE_LUCKY_CODE_EXCHANGE(this ThemeComponent self, Role role, DData args)
		{
			int index = args.QueryInt("index");
			ThemeLuckyCode theme = role.GetTheme<ThemeLuckyCode>(args.QueryInt("id"));
			string error = CheckLuckyCodeExchange(self, role, theme, index);
			if (error != null)
			{
				return ResponseUtil.CommonError(error);
			}

			// The role's actor id is added to the forwarded arguments so the zone server can tell
			// which role is exchanging.
			args.Set("role", role.ActorId);
			DData ret = await Api.Zone.SendZone(theme.StartTime, 12040, args);
			if (!ErrType.IsSuccess(ret))
			{
				return ret;
			}

			// The task is marked bonused and the returned code stored only after the zone reply
			// succeeds; a failed reply leaves the theme unchanged.
			theme.SetTaskBonused(index, true);
			theme.SetCode(index, ret.QueryInt("value"));
			return ret;
		}

		// 查看次数
		public static async ETTask<DData> CMD_ZONE_LUCKY_CODE_DISPLAY(this ThemeComponent self, Role role, DData args)
		{
			ThemeLuckyCode theme = role.GetTheme<ThemeLuckyCode>(args.QueryInt("id"));
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError();
			}

			DData ret = await Api.Zone.SendZone(theme.StartTime, 12041, args);
			return ret;
		}

		public static async ETTask<DData> CMD_ZONE_LUCKY_CODE_BOARD(this ThemeComponent self, Role role, DData args)
		{
			ThemeLuckyCode theme = role.GetTheme<ThemeLuckyCode>(args.QueryInt("id"));
			if (theme == null || !theme.IsOpening())
			{
				return ResponseUtil.CommonError();
			}

			DData ret = await Api.Zone.SendZone(theme.StartTime, 12042, args);
			return ret;
		}

		#endregion CMD

		#region SystemInit

		public static async ETTask Init(this ThemeComponent self)
		{
			await self.Restore();
			self.LoadHandlers();
		}

		public static async ETTask Unload(this ThemeComponent self)
		{
			// Saves every module at once and waits for all of them before returning.
			using (MultiTask task = MultiTask.Create())
			{
				foreach (ThemeModule module in self.Modules.Values)
				{
					task.Add(module.SaveAsync());
				}
				await task.Run();
			}
		}
		#endregion SystemInit

		private static async ETTask Restore(this ThemeComponent self)
		{
			using (MultiTask task = MultiTask.Create())
			{
				foreach (ThemesConfig item in ThemesConfigCategory.Instance.Values)
				{
					// Modules are keyed by theme type, so several configs sharing a type get one
					// module, and a type already present is not recreated.
					if (!self.Modules.ContainsKey(item.Type))
					{
						ThemeModule module = CreateModule(self, item.Type);
						self.Modules.Add(item.Type, module);

						task.Add(module.RestoreAsync());
					}
				}

				await task.Run();
			}
		}

		private static void Scan(this ThemeComponent self)
		{
			foreach (ThemeModule module in self.Modules.Values)
			{
				module.Save();
			}
		}

		[Conditional("DEBUG")]
		public static void Debug_Clear(this ThemeComponent self)
		{
			foreach (ThemeModule module in self.Modules.Values)
			{
				module.Clear();
			}
		}

		public static void Register(this ThemeComponent self, Action<Role, int, int, int> taskReceiver)
		{
			// Receivers are combined into one multicast delegate; adding the same delegate twice
			// makes it run twice.
			self.TaskReceivers += taskReceiver;
		}

		private static void LoadHandlers(this ThemeComponent self, bool reload = false)
		{
			self.Clear(false);

			Dictionary<string, Type> map = new Dictionary<string, Type>();
			HashSet<Type> types = Game.EventSystem.GetSubclass(typeof(AThemeHandler));
			foreach (Type type in types)
			{
				// Handler classes are looked up by their simple type name; two subclasses with the
				// same name would make Add throw.
				map.Add(type.Name, type);
			}

			foreach (ThemesConfig config in ThemesConfigCategory.Instance.Values)
			{
				// Configs with no handler type fall back to Theme_Common; a name with no matching
				// subclass makes the lookup throw.
				string name = config.GetHandlerType() ?? "Theme_Common";

				AThemeHandler handler = Activator.CreateInstance(map[name]) as AThemeHandler;
				self.Handlers.Add(config.Id, handler);
				handler.Initialize(config, reload);
			}
		}

		public static IThemeHandler GetHandler(this ThemeComponent self, int id)
		{
			if (self.Handlers.TryGetValue(id, out IThemeHandler value))
			{
				return value;
			}
			return null;
		}

		public static T GetHandler<T>(this ThemeComponent self, int id) where T : class
		{
			if (self.Handlers.TryGetValue(id, out IThemeHandler value))
			{
				// Returns null both when no handler is registered and when the registered handler
				// is not a T.
				return value as T;
			}
			return null;
		}

		public static IThemeRankHandler GetRankHandler(this ThemeComponent self, int id)
		{
			if (self.Handlers.TryGetValue(id, out IThemeHandler value))
			{
				return value as IThemeRankHandler;
			}
			return null;
		}

		public static ThemeModule GetModule(this ThemeComponent self, string type)
		{
			return self.Modules.GetValue(type);
		}

		public static void RefreshState(this ThemeComponent self, IThemeHandler handler)
		{
			// A handler is added to Opening or removed from it depending on its current state;
			// removing an absent ID does nothing.
			if (handler.IsOpening())
			{
				self.Opening[handler.ID] = handler;
			}
			else
			{
				self.Opening.Remove(handler.ID);
			}
		}

		public static void OnEnterWorld(this ThemeComponent self, Role role)
		{
			List<Theme> removes = null;

			// 移除过期活动
			foreach (Theme theme in role.Themes.Values)
			{
				// Themes are collected first and handled after the loop, because stopping or
				// removing them can change role.Themes while it is being enumerated.
				if (!self.Opening.ContainsKey(theme.ID))
				{
					removes ??= new List<Theme>();
					removes.Add(theme);
				}
			}
			if (removes != null)
			{
				foreach (Theme theme in removes)
				{
					IThemeHandler handler = self.GetHandler(theme.ID);
					if (handler != null)
					{
						// A theme that still has a handler is stopped through it; one whose
						// handler is gone is simply removed from the role.
						handler.Stop(role, theme);
					}
					else
					{
						role.RemoveTheme(theme);
					}
				}
			}

			// 同步开启活动
			foreach (KeyValuePair<int, IThemeHandler> pair in self.Opening)
			{
				pair.Value.Sync(role);
			}
		}

		public static void Refresh(this ThemeComponent self, Role role, int id)
		{
			IThemeHandler handler = self.GetHandler(id);
			if (handler != null)
			{
				handler.Sync(role);
			}
		}

		public static void Charge(this ThemeComponent self, Role role, int themeId, ChargeConfig product, ref PayReceipt receipt, string logFrom)
		{
			// A non-null CheckCharge result sends the payment down the rebuy path; otherwise the
			// purchase is paid out as this theme's gift.
			if (self.CheckCharge(role, themeId, receipt.GiftId) != null)
			{
				self.ProcessReby(role, themeId, product, in receipt, logFrom);
			}
			else
			{
				self.GiveBonus(role, themeId, product, ref receipt, logFrom);
			}
		}

		#region Helper

		private static void ProcessReby(this ThemeComponent self, Role role, int themeId, ChargeConfig product, in PayReceipt receipt, string logFrom)
		{
			Theme theme = role.GetTheme(themeId);
			ThemesConfig config = ThemesConfigCategory.Instance.Get(themeId);
			string name = config?.Name;
			// A role that already holds the theme, or a theme that can be upgraded, is handled by
			// the standard charge rebuy.
			if (theme != null || ThemesConfigCategory.Instance.CanUpgrade(themeId))
			{
				ChargeComponentSystem.ProcessRebuy(SingleComponent<ChargeComponent>.Instance, role, product, in receipt, name, logFrom);
				return;
			}

			// When the gift id matches no entry in the theme's category, the payment also falls
			// back to the standard rebuy.
			ThemeConfig temp = config?.GetCategory()?.GetConfig(receipt.GiftId, 0);
			if (temp == null)
			{
				ChargeComponentSystem.ProcessRebuy(SingleComponent<ChargeComponent>.Instance, role, product, in receipt, name, logFrom);
				return;
			}

			// Mail delivery goes through the charge component using the gift's own name instead of
			// the theme name.
			if (receipt.ShipViaMail)
			{
				// 邮件发放
				name = temp.Name;
				ChargeComponentSystem.SendBonus(SingleComponent<ChargeComponent>.Instance, role, product, in receipt, temp.GetBonusInfos(), name, logFrom);
				return;
			}

			// 返利
			role.SendBonus(temp.GetBonusInfos(), ActivitiesConfig.GetMailTitle(temp.Name), ActivitiesConfig.GetMailOverflow(temp.Name), null, logFrom);
			self.LogCharge(role, themeId, receipt.GiftId);
		}

		#endregion Helper
	}
}
