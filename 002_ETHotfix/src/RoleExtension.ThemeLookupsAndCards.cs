/*
 * Extension methods on Role that push pending dirty flags out to rankings and client messages at
 * the end of a request and wake the role's containers. They also offer shortcuts for resources,
 * activities, themes, shops, unlocks, stage progress, time-limited cards and two charge-based
 * battle buffs. EndProcess is the end-of-request path: it flushes dirty actions, then gathers
 * extra messages, the update export, bonus, power and art data into the result. Most theme getters
 * go through GetThemeByType, which walks the configured themes of a type in list order and returns
 * the first one the role owns. The second charge buff keeps daily earned and used counts in
 * Daily.ChargeBuff2Data, which RefreshChargeBuff2 folds into Profile.ChargeBuff2Times before
 * clearing it.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public static partial class RoleExtension
    {
        /// <summary>
        /// Each dirty flag checked here triggers its own rank insert, zone post or client message.
        /// Flag 1 carries the max-power work. Flags 4 to 9 and 34 carry per-race hero power, under
        /// umbrella flag 3. Flag 10 carries the Rift team power and flag 11 the deleted-mail list.
        /// </summary>
        private static void DoFlushDirtyAction(this Role role)
        {
            if (role.CheckActionDirty(1))
            {
                // The try covers only the flag-1 block. An exception there is logged and skips the
                // rest of that block, but the later flags are still handled.
                try
                {
                    // Read once so every rank insert and the global record below use the same
                    // power value.
                    long curPower = role.Figure.MaxPower;
                    Api.Rank.TryInsert(role, 7, curPower);
                    Api.Rank.TryInsert(role, 1001, curPower);
                    ThemeComponentSystem.TryInsertRankByType(SingleComponent<ThemeComponent>.Instance, role, 29, curPower);
                    role.AddExtraMessage(42);
                    LodeContainerExtension.TryUnlockLode(role.Lodes);
                    // The global record takes an int, so the long power is clamped: 3,000,000,000
                    // is stored as 2,147,483,647, while 1,500,000 passes unchanged.
                    PlayerExtension.SetGlobalAttrRecord(role.Player, GlobalAttrRequire.MaxPower, curPower > int.MaxValue ? int.MaxValue : (int)curPower);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
            SerProfileInfo sp = role.SerProfile;
            // Flag 2 submits the zone hero power kept on the server profile.
            if (role.CheckActionDirty(2))
            {
                Api.Rank.TryInsert(role, 1002, sp.RankZoneHeroPower);
            }
            // Flag 3 gates all per-race checks. SetHeroPowerRankDirty sets it along with the race
            // flag, so a race flag set on its own is not read here.
            if (role.CheckActionDirty(3))
            {
                // Races 1 to 6 map to flags 4 to 9 and to rank ids 1 to 6. For race 2, flag 5 is
                // checked and GetRankHeroPower(2) goes to rank 2.
                for (int i = 1; i < 7; i++)
                {
                    if (role.CheckActionDirty(3 + i))
                    {
                        Api.Rank.TryInsert(role, 1 + i - 1, sp.GetRankHeroPower(i));
                    }
                }
                // Race 31 falls outside the loop. SetHeroPowerRankDirty(31) sets flag 34, which
                // sends GetRankHeroPower(31) to rank 42.
                if (role.CheckActionDirty(34))
                {
                    Api.Rank.TryInsert(role, 42, sp.GetRankHeroPower(31));
                }
            }
            if (role.CheckActionDirty(10))
            {
                // Without a Rift team nothing is posted, even though the flag was set.
                TeamEns team = role.GetTeam(TeamType.Rift);
                if (team != null)
                {
                    Api.Zone.PostZones(9020, new DData("guid", role.Guid, "power", team.Power));
                }
            }
            // The deleted-mail list is sent only while the player is connected.
            if (role.CheckActionDirty(11) && role.Player.IsConnected)
            {
                SendMailDeleted(role);
            }
        }

        /// <summary>
        /// Sends the server profile's deleted mail ids to the client. Nothing is sent when the
        /// profile returns null.
        /// </summary>
        public static void SendMailDeleted(this Role role)
        {
            List<int> totalList = role.SerProfile.GetDeletedMails();
            if (totalList != null)
                role.SendMessage(518, new DData("list", totalList));
        }
        /// <summary>
        /// Marks both umbrella flag 3 and the race flag 3 + race. DoFlushDirtyAction needs both set
        /// to submit that race's rank.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetHeroPowerRankDirty(this Role role, int race)
        {
            role.SetActionDirty(3);
            role.SetActionDirty(3 + race);
        }
        #region 其它T_BonusType
        /// <summary>
        /// Builds the reply for a finished request. Dirty actions are flushed before
        /// Player.EndProcess is asked for its messages. "_extra" is added only when that returns a
        /// non-empty array, while "_update", bonus, power and art data are always written.
        /// </summary>
        public static void EndProcess(this Role role, DData result)
        {
            FlushDirtyAction(role);
            DData[] message = role.Player.EndProcess();
            if (message != null && message.Length > 0)
                result.Set("_extra", message);
            result.Set("_update", role.ExportToUpdate());
            ExportBonus(role, result);
            ExportPower(role, result);
            ExportArtMsg(role, result);
        }

        /// <summary>
        /// Changes the cup vote coin with no bounds check, then logs item 1059 with the new
        /// balance, the amount and the source. The final flag is true when adding and false in
        /// SubZoneCupVoteCoin.
        /// </summary>
        public static void AddZoneCupVoteCoin(this Role role, int num, string logFrom)
        {
            role.ZoneCup.VoteCoin += num;
            LogUtil.LogItem(role, 1059, role.ZoneCup.VoteCoin, num, logFrom, true);
        }

        public static void SubZoneCupVoteCoin(this Role role, int num, string logFrom)
        {
            role.ZoneCup.VoteCoin -= num;
            LogUtil.LogItem(role, 1059, role.ZoneCup.VoteCoin, num, logFrom, false);
        }

        /// <summary>
        /// Same pattern as the cup coin, but on the legion cup record and logged as item 7003.
        /// </summary>
        public static void AddZoneLegionCupVoteCoin(this Role role, int num, string logFrom)
        {
            role.LegionCupRoleInfo.VoteCoin += num;
            LogUtil.LogItem(role, 7003, role.LegionCupRoleInfo.VoteCoin, num, logFrom, true);
        }

        public static void SubZoneLegionCupVoteCoin(this Role role, int num, string logFrom)
        {
            role.LegionCupRoleInfo.VoteCoin -= num;
            LogUtil.LogItem(role, 7003, role.LegionCupRoleInfo.VoteCoin, num, logFrom, false);
        }

        #endregion 其它

        #region 属性
        /// <summary>
        /// Prepare runs first, then each container's Awake. Update and Init run only after all of
        /// them, so those two see fully awakened containers.
        /// </summary>
        public static void Awake(this Role self)
        {
            self.Prepare();

            PlayerProfileSystem.Awake(self.Profile);
            ItemContainerExtension.Awake(self.Items);
            UnitContainerExtension.Awake(self.UnitContainer);
            TeamContainerExtension.Awake(self.Teams);
            RewardBoardContainerExtension.Awake(self.RewardBoard);
            CollectionContainerExtension.Awake(self.Collections);
            SecretMapNodeContainerExtension.Awake(self.SecretMapNodeContainer);
            SecretMapAssignContainerExtension.Awake(self.SecretMapAssignContainer);
            ShapeContainerExtension.Awake(self.ShapeContainer);
            ResonanceInfoExtension.Awake(self.ResonanceInfo);
            HolyItemContainerExtension.Awake(self.HolyItems);
            TrialInfoExtension.Awake(self.Trial);
            SpecialUnitContainerExtension.Awake(self.SpecialUnit);
            HeroSpiritContainerExtension.Awake(self.HeroSpiritContainer);
            self.Update();
            self.Init();
        }
        #endregion

        #region 资源
        /// <summary>
        /// A negative amount always fails and zero passes for any balance. The same rule holds for
        /// diamond, unit exp and gold below.
        /// </summary>
        public static bool CheckVoucher(this Role role, long value)
        {
            return value >= 0 && role.Charge.Voucher >= value;
        }

        public static bool CheckDiamond(this Role role, long value)
        {
            return value >= 0 && role.Profile.Diamond >= value;
        }

        public static bool CheckUnitExp(this Role role, long value)
        {
            return value >= 0 && role.Profile.UnitExp >= value;
        }

        public static bool CheckGold(this Role role, long value)
        {
            return value >= 0 && role.Profile.Gold >= value;
        }
        #endregion

        #region 活动

        /// <summary>
        /// Activity lookups forward to the role's activity container, by numeric id or by string
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Activity GetActivity(this Role role, int id)
        {
            return role.Activities.Get(id);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Activity GetActivity(this Role role, string index)
        {
            return role.Activities.Get(index);
        }
        public static T GetActivity<T>(this Role role, int id) where T : Activity
        {
            return role.Activities.Get<T>(id);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool HasActivity(this Role role, int id)
        {
            return role.Activities.Contains(id);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool HasActivity(this Role role, string index)
        {
            return role.Activities.Contains(index);
        }
        #endregion

        #region 主题

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetTheme(this Role self, int id)
        {
            return self.Themes.Get(id);
        }
        public static T GetTheme<T>(this Role self, int id) where T : Theme
        {
            return self.Themes.Get(id) as T;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetTheme(this Role self, string index)
        {
            return self.Themes.Get(index);
        }
        public static T GetTheme<T>(this Role self, string index) where T : Theme
        {
            return self.Themes.Get(index) as T;
        }
        /// <summary>
        /// Walks the configs of this type in list order and returns the first theme the role owns
        /// under a config id. Returns null when the type has no list or the role owns none of them.
        /// </summary>
        public static Theme GetThemeByType(this Role self, int type)
        {
            List<ThemesConfig> list = ThemesConfigCategory.Instance.GetThemeList(type);
            if (list != null)
            {
                foreach (ThemesConfig config in list)
                {
                    Theme theme = self.Themes.Get(config.Id);
                    if (theme != null)
                        return theme;
                }
            }

            return null;
        }
        /// <summary>
        /// Same walk, but looks up each config's group main theme id. It can therefore return the
        /// main theme even when the role owns no theme under the config's own id.
        /// </summary>
        public static Theme GetThemeMainByType(this Role self, int type)
        {
            List<ThemesConfig> list = ThemesConfigCategory.Instance.GetThemeList(type);
            if (list != null)
            {
                foreach (ThemesConfig config in list)
                {
                    Theme theme = self.Themes.Get(config.Group.Main.Id);
                    if (theme != null)
                        return theme;
                }
            }

            return null;
        }
        /// <summary>
        /// Same walk as GetThemeByType, returning the config of the first owned theme instead of
        /// the theme.
        /// </summary>
        public static ThemesConfig GetThemeConfigByType(this Role self, int type)
        {
            List<ThemesConfig> list = ThemesConfigCategory.Instance.GetThemeList(type);
            if (list != null)
            {
                foreach (ThemesConfig config in list)
                {
                    Theme theme = self.Themes.Get(config.Id);
                    if (theme != null)
                        return config;
                }
            }

            return null;
        }

        /// <summary>
        /// The cast yields null both when no theme of type 241 is owned and when the owned one is
        /// not a ThemeCampWar.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ThemeCampWar GetThemeCampWar(this Role self)
        {
            return GetThemeByType(self, 241) as ThemeCampWar;
        }

        /// <summary>
        /// Collects the chain gift themes to show: each one owned, open, with its group main
        /// unlocked for this role and not yet sold out.
        /// </summary>
        public static List<Theme> GetThemeChainGift(this Role self)
        {
            List<Theme> list = new List<Theme>();
            List<ThemesConfig> tlist = ThemesConfigCategory.Instance.GetThemeList(128);
            if (tlist != null)
            {
                foreach (ThemesConfig tconfig in tlist)
                {
                    //排除回归的
                    if (tconfig.Group.Main.ThemeId == 1)
                        continue;
                    // The typed Get is used so the sellout check receives a ThemeChainGift.
                    ThemeChainGift theme = self.Themes.Get<ThemeChainGift>(tconfig.Id);
                    if (theme != null && theme.IsOpening() && theme.GetConfig().Group.Main.IsUnlock(self)
                        && !IsChainGiftSellout(theme))
                        list.Add(theme);
                }
            }
            return list;
        }

        /// <summary>
        /// Picks one group: the theme's SelectGroup when the config is mutex and a group is
        /// selected, otherwise group 1. Mutex with SelectGroup 3 checks group 3; non-mutex with
        /// SelectGroup 3 checks group 1.
        /// </summary>
        public static bool IsChainGiftSellout(ThemeChainGift theme)
        {
            ChainGiftConfigCategory category = theme.GetCategory() as ChainGiftConfigCategory;
            ThemesConfig config = theme.GetConfig();
            int group = config.Mutex && theme.SelectGroup != 0 ? theme.SelectGroup : 1;
            ChainGiftGroupConfig gconfig = category.GetGroup(group);
            // A missing or empty group skips the loop and counts as sold out. Otherwise the first
            // item not sold out returns false.
            if (gconfig?.Count > 0)
            {
                foreach (ChainGiftConfig pconfig in gconfig.Configs)
                {
                    if (!theme.IsSellout(pconfig.No))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same filter as GetThemeChainGift. Here themes whose group main ThemeId is 1 are left out
        /// through the condition, and sellout is judged by IsHeroBoostGiftSellout.
        /// </summary>
        public static List<Theme> GetThemeHeroBoostGift(this Role self)
        {
            List<Theme> list = new List<Theme>();
            List<ThemesConfig> tlist = ThemesConfigCategory.Instance.GetThemeList(129);
            if (tlist != null)
            {
                foreach (ThemesConfig tconfig in tlist)
                {
                    Theme theme = self.Themes.Get(tconfig.Id);
                    if (theme != null && theme.IsOpening() && theme.GetConfig().Group.Main.IsUnlock(self)
                        && theme.GetConfig().Group.Main.ThemeId != 1 && !IsHeroBoostGiftSellout(theme))
                        list.Add(theme);
                }
            }
            return list;
        }

        /// <summary>
        /// Sold out only when every config in the theme's category is sold out by its No. An empty
        /// category counts as sold out.
        /// </summary>
        public static bool IsHeroBoostGiftSellout(Theme theme)
        {
            ThemeConfigCategory category = theme.GetCategory();
            ThemesConfig tconfig = theme.GetConfig();
            foreach (ThemeConfig config in category.GetAll())
            {
                if (!theme.IsSellout(config.No))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The fixed-type getters below all go through GetThemeByType, so each returns the first
        /// owned theme of its type or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetThemeSevenJoy(this Role self)
        {
            return self.GetThemeByType(19);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetThemeDailyBoss(this Role self)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetThemeHeroShop(this Role self)
        {
            return self.GetThemeByType(16);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetThemeHeroMain(this Role self)
        {
            return self.GetThemeByType(44);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetThemeHeroMain2(this Role self)
        {
            return self.GetThemeByType(103);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetThemeShapeMain(this Role self)
        {
            return self.GetThemeByType(180);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetThemeThroneMain(this Role self)
        {
            return self.GetThemeByType(195);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetCarnivalMain(this Role self)
        {
            return self.GetThemeByType(43);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ThemeVip GetCarnivalPass(this Role self)
        {
            return self.GetThemeByType(37) as ThemeVip;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetRallyMain(this Role self)
        {
            return self.GetThemeByType(52);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RallyRush GetRallyRush(this Role self)
        {
            return self.GetThemeByType(60) as RallyRush;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RallyMatch GetRallyMatch(this Role self)
        {
            return self.GetThemeByType(61) as RallyMatch;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetYummyMain(this Role self)
        {
            return self.GetThemeByType(76);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetMarketMain(this Role self)
        {
            return self.GetThemeByType(91);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetKRMarketMain(this Role self)
        {
            return self.GetThemeByType(148);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetIceSnow(this Role self)
        {
            return self.GetThemeByType(105);
        }

        /// <summary>
        /// IceSnowSurprise and SpringOutingSurprise share type 116. Whichever class the owned theme
        /// is, the other getter gets null from its cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IceSnowSurprise GetIceSnowSurprise(this Role self)
        {
            return self.GetThemeByType(116) as IceSnowSurprise;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SpringOutingSurprise GetSpringOutingSurprise(this Role self)
        {
            return self.GetThemeByType(116) as SpringOutingSurprise;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetSpring(this Role self)
        {
            return self.GetThemeByType(120);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetHalloween(this Role self)
        {
            return self.GetThemeByType(162);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetAnniversary(this Role self)
        {
            return self.GetThemeByType(220);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VoidClashBattle GetVoidClash(this Role self)
        {
            return self.GetThemeByType(213) as VoidClashBattle;
        }

        /// <summary>
        /// Checks ownership directly in the theme container, without consulting theme configs.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool HasTheme(this Role self, int id)
        {
            return self.Themes.Contains(id);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool HasTheme(this Role self, string index)
        {
            return self.Themes.Contains(index);
        }

        /// <summary>
        /// Takes the type from the caller instead of a fixed one.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetThemeKuroshio(this Role self, int type)
        {
            return self.GetThemeByType(type);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetSpringOuting(this Role self)
        {
            return self.GetThemeByType(130);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetFireworks(this Role self)
        {
            return self.GetThemeByType(252);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetThemeGodFall(this Role self)
        {
            return self.GetThemeByType(177);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Theme GetThemeWelcomeBackMain(this Role self)
        {
            return self.GetThemeByType(187);
        }

        #endregion 主题

        #region 商店
        /// <summary>
        /// Shop lookups forward to the role's shop container by id.
        /// </summary>
        public static PlayShop GetShop(this Role role, int id)
        {
            return role.Shops.Get(id);
        }

        public static T GetShop<T>(this Role role, int id) where T : PlayShop
        {
            return role.Shops.Get<T>(id);
        }

        public static bool HasShop(this Role role, int id)
        {
            return role.Shops.Contains(id);
        }
        #endregion

        #region 解锁

        /// <summary>
        /// A config marked Disable locks the feature for every role. Otherwise the feature needs
        /// the profile's unlock and must not be hidden in review for this player.
        /// </summary>
        public static bool IsUnlock(this Role role, int id)
        {
            UnlockConfig config = SingleComponent<UnlockHelper>.Instance.GetConfig(id, false);
            if (config != null && config.Disable)
                return false;
            return role.Profile.IsUnlock(id) && !SingleComponent<UnlockHelper>.Instance.HideInReview(role.Player, id);
        }

        #endregion 解锁

        #region 阵容解锁

        public static bool IsSlotUnlock(this Role role, int id)
        {
            return role.Profile.IsSlotUnlock(id);
        }

        #endregion 阵容解锁

        #region 副本关卡

        /// <summary>
        /// BattleChapter and BattleLevel mark the next level to play. If that level still lies
        /// inside the chapter, the chapter is not passed yet: chapter 5 with 10 levels and
        /// BattleLevel 4 gives 4, while BattleLevel 11 gives 5.
        /// </summary>
        public static int GetPassChapter(this Role role)
        {
            int ret = role.Profile.BattleChapter;
            int curHasLevel = SingleComponent<LevelHelper>.Instance.GetLevelNum(ret);
            if (role.Profile.BattleLevel <= curHasLevel)
                ret--;
            return ret;
        }

        /// <summary>
        /// Earlier chapters count as passed, and in the current chapter only levels below
        /// BattleLevel do. At chapter 3, BattleLevel 7: level 6 is passed, level 7 is not, and all
        /// of chapter 2 is.
        /// </summary>
        public static bool IsPassLevel(this Role role, int chapter, int level)
        {
            int checkChapter = role.Profile.BattleChapter;
            if (chapter < checkChapter)
                return true;
            return checkChapter == chapter && level < role.Profile.BattleLevel;
        }

        /// <summary>
        /// Gives the level before (chapter, chapterLevel). Chapter 3 level 5 gives 3 and 4. Chapter
        /// 3 level 1 gives chapter 2 and its last level from LevelHelper. Chapter 1 level 1 gives
        /// chapter 0 and level 1.
        /// </summary>
        public static void GetFrontChapterLevel(int chapter, int chapterLevel, ref int bChapter, ref int bLevel)
        {
            bChapter = chapterLevel == 1 ? chapter - 1 : chapter;
            if (bChapter == 0)
            {
                bLevel = 1;
                return;
            }
            bLevel = chapterLevel == 1 ? SingleComponent<LevelHelper>.Instance.GetLevelNum(bChapter) : chapterLevel - 1;
        }

        #endregion 副本关卡

        #region 特权卡

        /// <summary>
        /// 是否在月卡期里
        /// </summary>
        public static bool IsInMonthCard(this Role role, long time = 0)
        {
            if (time <= 0)//为0则取当前时间
                time = DateMgr.Game.Now;
            // The deadline itself already lies outside the card, so a check at the exact deadline
            // returns false.
            return time < role.Charge.MonthCardDeadLine;
        }

        public static bool IsInSeasonCard(this Role role, long time = 0)
        {
            if (time <= 0)//为0则取当前时间
                time = DateMgr.Game.Now;
            return time < role.Charge.SeasonCardDeadLine;
        }

        /// <summary>
        /// Each feature-card wrapper passes its own fixed key to IsInFeatureCard, along with the
        /// caller's time.
        /// </summary>
        public static bool IsInAdsPrivilege(this Role role, long time = 0)
        {
            return IsInFeatureCard(role, "adp_dl", time);
        }

        public static bool IsInExploreCard(this Role role, long time = 0)
        {
            return IsInFeatureCard(role, "fcd2", time);
        }

        public static bool IsInRaceDrawCard(this Role role, long time = 0)
        {
            return IsInFeatureCard(role, "fcd1", time);
        }

        public static bool IsInShapeCard(this Role role, long time = 0)
        {
            return IsInFeatureCard(role, "fcd3", time);
        }

        public static bool IsInCollectionCard(this Role role, long time = 0)
        {
            return IsInFeatureCard(role, "fcd4", time);
        }

        public static bool IsInRewardBoardCard(this Role role, long time = 0)
        {
            return IsInFeatureCard(role, "fcd5", time);
        }

        public static bool IsInFantasyCard(this Role role, long time = 0)
        {
            return IsInFeatureCard(role, "fcd6", time);
        }

        public static bool IsInHeroSpiritCard(this Role role, long time = 0)
        {
            return IsInFeatureCard(role, "fcd7", time);
        }

        /// <summary>
        /// A deadline of -1 means the card never lapses, so it counts as active at any time.
        /// </summary>
        public static bool IsInFeatureCard(this Role role, string key, long time = 0)
        {
            if (time <= 0)//为0则取当前时间
                time = DateMgr.Game.Now;
            long deadTime = role.Charge.GetFeatureCardDeadLine(key);
            return time < deadTime || deadTime == -1;
        }

        /// <summary>
        /// True only in a window after lapse: the deadline has passed, but by no more than checkDay
        /// days of 86400 seconds. With checkDay 3, a card that ended 2 days ago returns true and
        /// one that ended 4 days ago returns false. Permanent and still-running cards return false.
        /// </summary>
        public static bool IsFeatureCardExpire(this Role role, string key, int checkDay = 3)
        {
            long deadTime = role.Charge.GetFeatureCardDeadLine(key);
            if (deadTime == -1)
                return false;
            if (deadTime >= DateMgr.Game.Now)
                return false;
            return deadTime + 86400 * checkDay >= DateMgr.Game.Now;
        }

        /// <summary>
        /// 还有几天快到期
        /// </summary>
        public static bool IsFeatureCardAdvent(this Role role, string key, int checkDay)
        {
            // Counts only cards still running and not permanent. With checkDay 3, a deadline 2
            // days away gives true and one 5 days away gives false.
            long deadTime = role.Charge.GetFeatureCardDeadLine(key);
            if (deadTime == -1)
                return false;
            if (deadTime <= DateMgr.Game.Now)
                return false;
            return DateMgr.Game.Now + 86400 * checkDay >= deadTime;
        }
        #endregion

        #region 累充回馈

        /// <summary>
        /// VER.UseChargedScore picks the score source: either VIP exp computed from the total
        /// charged, or the total game charge.
        /// </summary>
        public static long GetChargedScore(this ChargeData self)
        {
            if (VER.UseChargedScore)
                return ChargeConfig.GetVipExp(self.TotalCharged);
            return self.TotalGameCharged;
        }

        /// <summary>
        /// The daily version follows the same switch on the day's charge figures.
        /// </summary>
        public static int GetChargedScore(this DailyData self)
        {
            if (VER.UseChargedScore)
                return ChargeConfig.GetVipExp(self.Charge);
            return self.GameCharge;
        }

        /// <summary>
        /// The buff stays available while the role's total passed levels stay below the count
        /// LevelHelper gives for 10. A count of 0 keeps it on regardless.
        /// </summary>
        public static bool IsChargeBuffEnable(this Role self)
        {
            int chapterLevel = 11;
            int checkCount = SingleComponent<LevelHelper>.Instance.GetTotalLevelCount(chapterLevel - 1);
            int count = self.TotalPassLevel;
            return checkCount == 0 || count < checkCount;
        }

        /// <summary>
        /// Climbs tier by tier while the next tier exists and the total charge reaches its Pay, and
        /// each step resets both use counters. From tier 1 with 500 charged, tier 2 at 300 and tier
        /// 3 at 600, it stops at tier 2. When the buff is disabled nothing changes.
        /// </summary>
        public static void RefreshChargeBuff(this Role self)
        {
            int level = self.Profile.ChargeBuffPay;
            if (!self.IsChargeBuffEnable())
            {
                return;
            }
            long pay = self.Charge.TotalCharged;
            ChargeBuffConfig config = ChargeBuffConfigCategory.Instance.Get(level + 1);
            while (config != null && pay >= config.Pay)
            {
                level++;
                self.Profile.ChargeBuffTimes = 0;
                self.Profile.ChargeBuffTowerTimes = 0;
                config = ChargeBuffConfigCategory.Instance.Get(level + 1);
            }
            self.Profile.ChargeBuffPay = level;
        }
        /// <summary>
        /// With no tier, or once the buff is disabled, a held tier and both counters are reset to 0
        /// instead of counting. Only BattlePve battles add a use; other team types change nothing.
        /// </summary>
        public static void AddChargeBuffTimes(this Role self, TeamType teamType)
        {
            int level = self.Profile.ChargeBuffPay;
            if (level <= 0 || !self.IsChargeBuffEnable())
            {
                if (level > 0)
                {
                    self.Profile.ChargeBuffPay = 0;
                    self.Profile.ChargeBuffTimes = 0;
                    self.Profile.ChargeBuffTowerTimes = 0;
                }
                return;
            }
            if (teamType == TeamType.BattlePve)
            {
                self.Profile.ChargeBuffTimes += 1;
            }
        }
        /// <summary>
        /// Returns zeros unless a tier is held, the buff is enabled, the battle is BattlePve and
        /// the tier config exists.
        /// </summary>
        public static (Fix64, Fix64) GetChargeBuff(this Role self, TeamType teamType)
        {
            Fix64 power = Fix64.zero;
            Fix64 power2 = Fix64.zero;
            if (self.Profile.ChargeBuffPay <= 0 || !self.IsChargeBuffEnable())
            {
                return (power, power2);
            }
            if (teamType != TeamType.BattlePve)
            {
                return (power, power2);
            }
            ChargeBuffConfig config = ChargeBuffConfigCategory.Instance.Get(self.Profile.ChargeBuffPay);
            if (config == null)
            {
                return (power, power2);
            }
            int times = 0;
            int totalTimes = 0;
            times = self.Profile.ChargeBuffTimes;
            totalTimes = config.Times;
            // While uses remain, the first value is the tier's Value and the second scales it by
            // uses so far. Value 0.3, Times 10 and 4 uses give (0.3, 0.12); at 10 uses both are
            // zero.
            if (times < totalTimes)
            {
                power = config.Value;
                power2 = totalTimes <= 0 ? Fix64.zero : times * power / totalTimes;
            }
            return (power, power2);
        }
        /// <summary>
        /// Turns today's charge into earned uses for each second buff whose level requirement the
        /// role meets. Per config id, the daily data keeps "m", charge not yet converted, and "t",
        /// uses earned today. Non-positive pay and channel 4 are ignored.
        /// </summary>
        public static void RefreshDailyChargeBuff2(this Role self, int pay)
        {
            if (pay <= 0)
                return;
            if (VER.Channel == 4)
                return;
            DData data = self.Daily.ChargeBuff2Data;
            if (data == null)
                data = new DData();
            foreach (IConfig iconfig in ChargeBuff2ConfigCategory.Instance.GetAll())
            {
                ChargeBuff2Config config = iconfig as ChargeBuff2Config;
                if (self.Level < config.Level)
                    continue;
                string str = config.Id.ToString();
                DData tdata = data.QueryData(str);
                if (tdata == null)
                    tdata = new DData();
                // With Value 100, stored "m" 30 and pay 250, mod 280 gives 2 uses: "t" goes from 0
                // to 2 and "m" keeps 80. The new "t" is capped at the config's Upper.
                int mod = tdata.QueryInt("m", 0) + pay;
                int times = mod / config.Value;
                if (times > 0)
                {
                    int value = tdata.QueryInt("t", 0);
                    if (value < config.Upper)
                    {
                        value = Math.Min(config.Upper, value + times);
                        mod -= times * config.Value;
                        tdata.SetInt("t", value);
                        tdata.SetInt("m", mod);
                    }
                }
                // The entry is stored back under the config id even when unchanged.
                data.SetData(str, tdata);
            }
            self.Daily.ChargeBuff2Data = data;
        }
        /// <summary>
        /// Moves each config's unused daily uses, "t" minus "u", into its config.No slot of
        /// Profile.ChargeBuff2Times, capped at Upper. It then drops the daily data, so a second
        /// call returns at once.
        /// </summary>
        public static void RefreshChargeBuff2(this Role self)
        {
            DData data = self.Daily.ChargeBuff2Data;
            if (data == null)
                return;
            int times = self.Profile.ChargeBuff2Times;
            foreach (IConfig iconfig in ChargeBuff2ConfigCategory.Instance.GetAll())
            {
                ChargeBuff2Config config = iconfig as ChargeBuff2Config;
                string str = config.Id.ToString();
                DData tdata = data.QueryData(str);
                if (tdata != null)
                {
                    int offset = tdata.QueryInt("t", 0) - tdata.QueryInt("u", 0);
                    if (offset > 0)
                    {
                        int value = MathUtil.GetNumByNo(times, config.No);
                        value = Math.Min(value + offset, config.Upper);
                        times = MathUtil.SetNumByNo(times, config.No, value);
                    }
                }
            }
            self.Profile.ChargeBuff2Times = times;
            self.Daily.ChargeBuff2Data = null;
        }

        /// <summary>
        /// Battle type 48 shares the config and counters of type 47.
        /// </summary>
        static int CheckChargeBuff2BattleType(int battleType)
        {
            if (battleType == 48)
                return 47;
            return battleType;
        }

        /// <summary>
        /// Spends one use for the battle type's config, first from the profile slot. Only when that
        /// slot is empty does it mark one more daily use "u", and only if earned "t" exceeds it;
        /// with neither, nothing is recorded. The level requirement is not checked here.
        /// </summary>
        public static void AddChargeBuff2Times(this Role self, int battleType)
        {
            int times = self.Profile.ChargeBuff2Times;
            battleType = CheckChargeBuff2BattleType(battleType);
            ChargeBuff2Config config = ChargeBuff2ConfigCategory.Instance.Get(battleType);
            if (config == null)
                return;
            int mod = MathUtil.GetNumByNo(times, config.No);
            if (mod > 0)
            {
                mod--;
                times = MathUtil.SetNumByNo(times, config.No, mod);
                self.Profile.ChargeBuff2Times = times;
                return;
            }
            DData data = self.Daily.ChargeBuff2Data;
            if (data == null)
                data = new DData();
            string str = config.Id.ToString();
            DData tdata = data.QueryData(str);
            if (tdata == null)
                tdata = new DData();
            if (tdata.QueryInt("t", 0) - tdata.QueryInt("u", 0) <= 0)
                return;
            tdata.AddInt("u", 1);
            data.SetData(str, tdata);
            self.Daily.ChargeBuff2Data = data;
        }
        /// <summary>
        /// Counts the uses left: the profile slot plus today's unused "t" minus "u", capped at
        /// Upper. A missing config or a role below the level requirement gives 0. A slot already at
        /// Upper returns Upper without reading daily data.
        /// </summary>
        public static int GetChargeBuff2Times(this Role self, int battleType)
        {
            battleType = CheckChargeBuff2BattleType(battleType);
            ChargeBuff2Config config = ChargeBuff2ConfigCategory.Instance.Get(battleType);
            if (config == null || self.Level < config.Level)
                return 0;
            int times = self.Profile.ChargeBuff2Times;
            int mod = MathUtil.GetNumByNo(times, config.No);
            if (mod >= config.Upper)
                return config.Upper;
            DData data = self.Daily.ChargeBuff2Data;
            if (data == null)
                return mod;
            string str = config.Id.ToString();
            DData tdata = data.QueryData(str);
            if (tdata == null)
                return mod;
            mod += tdata.QueryInt("t", 0) - tdata.QueryInt("u", 0);
            return Math.Min(mod, config.Upper);
        }
        #endregion
    }
}
