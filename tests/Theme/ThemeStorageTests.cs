/*
 * Builds theme records on a bare role through a minimal container and checks their storage rules
 * directly, with no server running: kept maxima, shared progress keys, the VIP login's day count,
 * the shop counters and parsing of the index.
 */
using System;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The storage rules of the theme records (001_ETModel/src/Theme.cs): the kept maxima, the
    /// shared progress keys, the day-based VIP login progress, the shop counters and the index.
    /// </summary>
    public class ThemeStorageTests
    {
        /// <summary>
        /// A container stored under the key "themes"; its Construct makes ThemeCommon records.
        /// </summary>
        private class TestThemes : IRoleContainer
        {
            public TestThemes(DDomain domain) : base(domain)
            {
            }

            public override string DataKey => "themes";

            protected override DEntity Construct(string index, DData db, bool isDirty) => new ThemeCommon(this, index, db);
        }

        /// <summary>
        /// Create skips Construct and builds T by reflection from the container, the index and
        /// empty data, so T needs a public constructor of that shape, or the call throws at run
        /// time.
        /// </summary>
        internal static T Create<T>(Role role, string index) where T : Theme
        {
            TestThemes container = new TestThemes(role);
            return (T)Activator.CreateInstance(typeof(T), container, index, new DData());
        }

        [Fact]
        public void KeptMaximumRisesOnReadAndADirectSetCanLowerIt()
        {
            ThemeCommon theme = Create<ThemeCommon>(new Role(1), "101");
            theme.ProgValue = 8;
            Assert.Equal(8, theme.ProgLong1);
            theme.ProgValue = 3;
            Assert.Equal(8, theme.ProgLong1);
            // Setting the kept value directly lowers it to 2, and the next read lifts it to the
            // current progress of 3, not back to the old maximum of 8.
            theme.ProgLong1 = 2;
            Assert.Equal(3, theme.ProgLong1);

            // The int and long views share one key.
            theme.LongProgValue2 = 7;
            Assert.Equal(7, theme.ProgValue2);
            Assert.Equal(7, theme.ProgLong2);
            Assert.Equal(7, theme.RankScore);
        }

        [Fact]
        public void DaysChargedStartsAtDayOneAndVipLoginCountsDaysSinceItsDay()
        {
            Role role = new Role(2);
            Assert.Equal(1, Create<ThemeDaysCharged>(role, "102").ProgValue2);

            ThemeVipLogin login = Create<ThemeVipLogin>(role, "103");
            role.Daily.Day = 12;
            // With the role's day at 12, a stored day of 10 reads as 12 − 10 + 1 = 3 days; a
            // stored day of 15, later than the role's day, reads as 1.
            login.ProgValue = 10;
            Assert.Equal(3, login.ProgValue);
            login.ProgValue = 15;
            Assert.Equal(1, login.ProgValue);
        }

        [Fact]
        public void ShopCountersAddAndClampAndTheIndexIsTheId()
        {
            ThemeCommon theme = Create<ThemeCommon>(new Role(3), "2011");
            Assert.Equal(2011, theme.ID);
            // Counters start at zero: 1 + 2 − 1 leaves 2 for item 4. A set of 100 reads back as
            // 31. Subtracting from an empty counter stops at 0.
            theme.AddEmall(4);
            theme.AddEmall(4, 2);
            theme.SubEmall(4);
            Assert.Equal(2, theme.GetEmall(4));
            Assert.Equal(0, theme.GetEmall(5));
            theme.SetEmall(5, 100);
            Assert.Equal(31, theme.GetEmall(5));
            theme.SubEmall(6, 3);
            Assert.Equal(0, theme.GetEmall(6));

            // The index is parsed as the numeric id, so a non-numeric index makes construction
            // throw.
            Assert.ThrowsAny<Exception>(() => Create<ThemeCommon>(new Role(3), "abc"));
        }
    }
}
