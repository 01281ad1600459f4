/*
 * Checks how User.Create picks a subclass by GameChannel and how User.Restore rebuilds the same
 * class from Index alone. It also checks what ExportForLogin hands on, how Update clears the daily
 * and monthly counters, and how BanChatTime decides IsBanChat. Finally it checks how an ID card
 * number yields Age, Gender, IsAdult and IsAutiAddicationAuth. Birthdays are built from Today, so
 * the age checks hold on whatever day the tests run.
 */
using System;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    public class UserTests
    {
        /// <summary>
        /// An 18-character ID card number of a birth date (with its check character).
        /// </summary>
        private static string IDCard(DateTime birthday, int genderDigit)
        {
            // Six fixed digits, the eight-digit birthday, two fixed digits and the gender digit
            // make up the 17 digits that the check character covers. The tests read an odd gender
            // digit as Gender 1 and an even one as Gender 2.
            string body = "110105" + birthday.ToString("yyyyMMdd") + "01" + genderDigit;
            int[] weights = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            int sum = 0;
            // Each digit is multiplied by its weight, and the sum modulo 11 picks one of the 11
            // characters as the 18th.
            for (int i = 0; i < 17; ++i)
                sum += (body[i] - '0') * weights[i];
            return body + "10X98765432"[sum % 11];
        }

        /// <summary>
        /// The game clock's Now is formatted as a date and parsed back, giving midnight of the
        /// game's day rather than the machine's local day.
        /// </summary>
        private static DateTime Today => DateTime.ParseExact(DateMgr.Game.GetTimeDesc(DateMgr.Game.Now, "yyyyMMdd"), "yyyyMMdd", null);

        [Fact]
        public void UserIsMadePerChannelUpdatedExportedAndChecked()
        {
            User user = User.Create("10086", GameChannel.ZK, new DData(Fields.userId, "u1", Fields.token, "t1", "appId", 7, "channelId", 9, "isAuth", true));
            Assert.IsType<UserRenmeDor>(user);
            Assert.Equal("10086", user.Account);
            Assert.Equal(GameChannel.ZK, user.ChannelType);
            // Restore gets only the Index and DB here and still makes the same class.
            Assert.IsType<UserRenmeDor>(User.Restore(user.Index, user.DB));

            DData login = user.ExportForLogin();
            Assert.Equal("u1", login.QueryString(Fields.userId));
            Assert.Equal("t1", login.QueryString(Fields.token));
            Assert.Equal(7, login.QueryInt("appId"));
            Assert.Equal(9, login.QueryInt("channelId"));
            // Same object: the export holds the user's own DB data under "_user", not a copy.
            Assert.Same(user.DB, login.QueryData("_user"));
            // The stored isAuth flag passes this check with no ID card set.
            Assert.True(user.IsAutiAddicationAuth);

            long now = DateMgr.Game.Now;
            user.MonthlyCharge = 600;
            user.DailyOnline = 30;
            // Forty days back crosses both a day and a month, so both counters clear.
            user.LastUpdateTime = now - 40L * DateMgr.SECONDS_OF_DAY;
            user.Update(now);
            Assert.Equal(0, user.MonthlyCharge);
            Assert.Equal(0, user.DailyOnline);

            user.BanChatTime = now + 60;
            Assert.True(user.IsBanChat);

            User plain = User.Create("10087", GameChannel.YS, new DData());
            // Exactly twenty years back is already age 20, and digit 3 is odd, so Gender is 1.
            plain.IDCard = IDCard(Today.AddYears(-20), 3);
            Assert.Equal(20, plain.Age);
            Assert.Equal(1, plain.Gender);
            Assert.True(plain.IsAdult);
            Assert.True(plain.IsAutiAddicationAuth);
        }

        [Fact]
        public void ChannelsMapToTheirClassesAndBackFromTheGameAccount()
        {
            (GameChannel Channel, Type Class)[] cases =
            {
                (GameChannel.YS, typeof(UserYS)), (GameChannel.DorneTra, typeof(UserDorneTra)),
                (GameChannel.DorneTra2, typeof(UserDorneTra2)), (GameChannel.Hive, typeof(UserHive)),
                (GameChannel.US, typeof(UserLeiDian)), (GameChannel.JP, typeof(UserRenmeDorJapan)),
                (GameChannel.YouMeng, typeof(UserYouMeng)), (GameChannel.ZeLiang, typeof(ZeLiangMeng)),
                (GameChannel.CMG_Quick, typeof(UserDorneTraQuick)), (GameChannel.AX, typeof(User)),
                (GameChannel.None, typeof(User)),
            };
            foreach ((GameChannel channel, Type type) in cases)
            {
                // A null DData is accepted for every channel.
                User user = User.Create("a@b.c", channel, null);
                Assert.IsType(type, user);
                Assert.Equal("a@b.c", user.Account);
                // An empty DData still restores the right class and ChannelType, so both come from
                // Index.
                User restored = User.Restore(user.Index, new DData());
                Assert.IsType(type, restored);
                Assert.Equal(channel, restored.ChannelType);
            }
            // Custom_1 is not in the table above. Its export renames userId to "uid" and passes
            // the two codes through, and unlike the ZK export it has no appId.
            DData quick = User.Create("q", GameChannel.Custom_1, new DData("userId", "u9", "product_code", "p", "channel_code", "c")).ExportForLogin();
            Assert.Equal("u9", quick.QueryString("uid"));
            Assert.Equal("p", quick.QueryString("product_code"));
            Assert.Equal("c", quick.QueryString("channel_code"));
            Assert.False(quick.ContainsKey("appId"));
        }

        [Fact]
        public void UpdateResetsOnlyAcrossDayAndMonthAndBansFollowTheirTimes()
        {
            User user = User.Create("1", GameChannel.YS, new DData());
            // 2025-04-30 23:00 and 2025-05-01 01:00 in the game's zone: a new day and a new month.
            long april = DateMgr.Game.GetTime("2025-04-30 23:00", "yyyy-MM-dd HH:mm");
            user.LastUpdateTime = april;
            user.MonthlyCharge = 5;
            user.DailyOnline = 6;
            // Half an hour later is still the same day, so neither counter moves.
            user.Update(april + 1800);
            Assert.Equal(5, user.MonthlyCharge);
            Assert.Equal(6, user.DailyOnline);
            // A different day within the same month: DailyOnline clears while MonthlyCharge stays.
            user.Update(DateMgr.Game.GetTime("2025-04-01 00:00", "yyyy-MM-dd HH:mm"));
            Assert.Equal(5, user.MonthlyCharge);
            Assert.Equal(0, user.DailyOnline);
            // Two hours past the mark falls in the next month, so MonthlyCharge clears.
            user.Update(april + 7200);
            Assert.Equal(0, user.MonthlyCharge);

            // A fresh user is not banned.
            Assert.False(user.IsBanChat);
            // -1 also counts as banned, while a time already past does not.
            user.BanChatTime = -1;
            Assert.True(user.IsBanChat);
            user.BanChatTime = DateMgr.Game.Now - 1;
            Assert.False(user.IsBanChat);
        }

        [Fact]
        public void IDCardDecidesAgeGenderAndAuthUnlessTheChannelStoresIt()
        {
            User user = User.Create("1", GameChannel.YouMeng, new DData());
            // With no ID card the age is 0, and the user is neither adult nor authorised.
            Assert.Equal(0, user.Age);
            Assert.False(user.IsAdult);
            Assert.False(user.IsAutiAddicationAuth);

            user.IDCard = IDCard(Today.AddYears(-18), 4);
            Assert.Equal(18, user.Age);
            Assert.Equal(2, user.Gender);
            Assert.True(user.IsAdult);
            // One day short of eighteen years gives 17: the age only rises on the birthday itself.
            user.IDCard = IDCard(Today.AddYears(-18).AddDays(1), 4);
            Assert.Equal(17, user.Age);
            Assert.False(user.IsAdult);

            string valid = IDCard(new DateTime(1990, 5, 20), 1);
            // Only the check character is changed, so the number no longer validates.
            user.IDCard = valid.Substring(0, 17) + (valid[17] == '0' ? '1' : '0');
            Assert.False(user.IsAutiAddicationAuth);
            // The date digits are swapped for a day that does not exist, after the check character
            // was computed for the original digits.
            user.IDCard = IDCard(new DateTime(1990, 5, 20), 1).Replace("19900520", "19900230");
            Assert.False(user.IsAutiAddicationAuth);

            // Restore reads the ID card from the stored data, and digit 1 gives Gender 1.
            User restored = User.Restore(user.Index, new DData(Fields.idCard, valid));
            Assert.Equal(1, restored.Gender);
            Assert.True(restored.IsAutiAddicationAuth);

            User hive = User.Create("2", GameChannel.Hive, new DData(Fields.idCard, valid));
            Assert.True(hive.IsAdult);
            // For Hive a valid card makes the user adult but not authorised; only the stored
            // isAuth flag does that.
            Assert.False(hive.IsAutiAddicationAuth);
            hive.SetBoolean("isAuth", true);
            Assert.True(hive.IsAutiAddicationAuth);
        }
    }
}
