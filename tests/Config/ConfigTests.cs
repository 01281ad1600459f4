/*
 * Exercises the game configuration as the scene start loads it: the ConfigComponent singleton on
 * Game.Scene, one category singleton per table, reached by row type, type name or id, indexes and
 * helper computations built on rows, and reloading after table files change. The fixture supplies
 * the data folder path and WithTable, which swaps one table file's text for the span of a
 * callback. The tests expect the five-row PowerChipConfig table to be back once WithTable returns,
 * so later tests read the shared tables unchanged. Belonging to the "Scene" collection keeps these
 * tests from running in parallel with other classes of that collection, which use the same global
 * scene.
 */
using System;
using System.IO;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    [Collection("Scene")]
    public class ConfigTests : IClassFixture<ConfigFixture>
    {
        /// <summary>
        /// Held for DataPath and WithTable, which the reload and file tests use.
        /// </summary>
        private readonly ConfigFixture m_Fixture;

        public ConfigTests(ConfigFixture fixture)
        {
            m_Fixture = fixture;
        }

        /// <summary>
        /// Being expression-bodied, the property reads the singleton anew on each use instead of
        /// keeping one reference.
        /// </summary>
        private static ConfigComponent Config => SingleComponent<ConfigComponent>.Instance;

        [Fact]
        public void StartLoadsTheTablesOfItsRole()
        {
            // The same table object is reachable three ways: the scene component's AllConfig keyed
            // by the row type, GetCategory keyed by the type name as a string, and the category's
            // own Instance.
            Assert.Same(Config, Game.Scene.GetComponent<ConfigComponent>());
            Assert.Same(PowerChipConfigCategory.Instance, Config.AllConfig[typeof(PowerChipConfig)]);
            Assert.Same(PowerChipConfigCategory.Instance, Config.GetCategory("PowerChipConfig"));
            // Five rows are in the data file; the same count is asserted after each test that
            // reloads, as the check that the shared table came back.
            Assert.Equal(5, PowerChipConfigCategory.Instance.Count);
            // A client-only table is not loaded by a server process.
            Assert.False(Config.AllConfig.ContainsKey(typeof(ChainGiftConfig_740)));
        }

        [Fact]
        public void RowIsFoundByIdThroughComponentAndCategory()
        {
            // Get by type and id answers with the same row object the category holds, typed as
            // IConfig, and the generic Get<T> gives that object too.
            IConfig row = Config.Get(typeof(PowerChipConfig), 3);
            Assert.Same(PowerChipConfigCategory.Instance.Get(3), row);
            Assert.Equal(10, ((PowerChipConfig)row).AttrValue);
            Assert.Same(row, Config.Get<PowerChipConfig>(3));
            // An unknown id is a null result at both levels, not an exception.
            Assert.Null(Config.Get(typeof(PowerChipConfig), 99));
            Assert.Null(PowerChipConfigCategory.Instance.Get(99));
            // A type with no loaded table throws, unlike an unknown id.
            Assert.Throws<Exception>(() => Config.Get(typeof(ConfigTests), 1));
        }

        [Fact]
        public void OnInitializedIndexSumsFixedPointValues()
        {
            // Rows by Attr: Atk 5, 5, 10 (ids 1-3), Hp 50, 80 (ids 4-5).
            Assert.Equal(Fix64.New(10), PowerChipConfigCategory.Instance.GetAttrValue("Atk", 2));
            // GetAttrValue(attr, id) is a running total per attribute over ids up to the given
            // one: Atk to id 2 is 5 + 5 = 10, to id 3 adds 10 for 20, and Hp to id 5 is 50 + 80 =
            // 130.
            Assert.Equal(Fix64.New(20), PowerChipConfigCategory.Instance.GetAttrValue("Atk", 3));
            Assert.Equal(Fix64.New(130), PowerChipConfigCategory.Instance.GetAttrValue("Hp", 5));
            // An attribute with no rows gives zero instead of failing.
            Assert.Equal(Fix64.zero, PowerChipConfigCategory.Instance.GetAttrValue("Crit", 5));
            // Fix64 columns: 0.25 four times is exactly one; "1.5" as text reads the same as 1.5.
            Assert.Equal(Fix64.one, AbyssAttrConfigCategory.Instance.Get(1).Value * 4);
            Assert.Equal(Fix64.New(1.5), AbyssAttrConfigCategory.Instance.Get(2).Value);
        }

        [Fact]
        public void ChannelFileOverridesCommonConfig()
        {
            // The channel list is checked first, then two CommonConfig values that the test name
            // says the channel file replaces.
            Assert.Equal("JP", ConfigChannelType.s_Rails[0]);
            Assert.Equal(3000, CommonConfig.TowerBattleMaxLevel);
            // Array equality is element-wise on Fix64, and 30.5 shows fractional values survive
            // the override.
            Assert.Equal(new[] { Fix64.New(10), Fix64.New(20), Fix64.New(30.5) }, CommonConfig.CastleTrainCampDefBuff);
        }

        [Fact]
        public void LoadSystemReloadReplacesTheTables()
        {
            // Kept to show that reloading builds a new category object instead of refilling the
            // old one.
            PowerChipConfigCategory old = PowerChipConfigCategory.Instance;
            // The replacement table has one row, id 7, Atk 3, for the length of the callback.
            m_Fixture.WithTable("PowerChipConfig.bytes", "[{\"Id\": 7, \"Attr\": \"Atk\", \"AttrValue\": 3}]", () =>
            {
                // Load on the event system re-runs config loading, so the singleton and the
                // AllConfig entry both move to the new category and the attribute total is rebuilt
                // from the single row: 3 at id 7.
                Game.EventSystem.Load();
                Assert.NotSame(old, PowerChipConfigCategory.Instance);
                Assert.Same(PowerChipConfigCategory.Instance, Config.AllConfig[typeof(PowerChipConfig)]);
                Assert.Equal(1, PowerChipConfigCategory.Instance.Count);
                Assert.Equal(Fix64.New(3), PowerChipConfigCategory.Instance.GetAttrValue("Atk", 7));
            });
            // Once WithTable returns, the five-row table is in place again.
            Assert.Equal(5, PowerChipConfigCategory.Instance.Count);
        }

        [Fact]
        public void BrokenOrRepeatedRowsFailTheLoadNamingTheFile()
        {
            // Each bad input is raised as InvalidDataException whose message names the file; here
            // the document is cut off after a key.
            m_Fixture.WithTable("PowerChipConfig.bytes", "[{\"Id\": 1, \"Attr\": ", () =>
            {
                InvalidDataException e = Assert.Throws<InvalidDataException>(() => Config.Load());
                Assert.Contains("PowerChipConfig.bytes", e.Message);
            });
            // Two rows with Id 1 fail too, and the message names the repeated id after the file
            // name.
            m_Fixture.WithTable("PowerChipConfig.bytes", "[{\"Id\": 1}, {\"Id\": 1}]", () =>
            {
                InvalidDataException e = Assert.Throws<InvalidDataException>(() => Config.Load());
                Assert.Contains("PowerChipConfig.bytes: Id 1", e.Message);
            });
            // A lone object instead of an array is refused as well.
            m_Fixture.WithTable("PowerChipConfig.bytes", "{\"Id\": 1}", () =>
            {
                Assert.Throws<InvalidDataException>(() => Config.Load());
            });
            // After the three failed loads, the five-row table is what the tests read.
            Assert.Equal(5, PowerChipConfigCategory.Instance.Count);
        }

        [Fact]
        public void MissingTableFileLoadsEmpty()
        {
            // The file's text is saved before deleting so the finally block can write it back and
            // reload, leaving the shared table whole even when an assertion fails.
            string path = Path.Combine(m_Fixture.DataPath, "PowerChipConfig.bytes");
            string old = File.ReadAllText(path);
            File.Delete(path);
            try
            {
                Config.Load();
                // A deleted table file loads as an empty category with no exception, unlike the
                // broken ones in the previous test.
                Assert.Equal(0, PowerChipConfigCategory.Instance.Count);
                Assert.Null(PowerChipConfigCategory.Instance.Get(1));
            }
            finally
            {
                File.WriteAllText(path, old);
                Config.Load();
            }
        }

        [Fact]
        public void TableComputedValuesUseFixedPoint()
        {
            // The VIP discount scales FlagValue by price / CostCount as 10p / (10c / d).
            DailyShopConfig row1 = Config.Get<DailyShopConfig>(1);
            DailyShopConfig row2 = Config.Get<DailyShopConfig>(2);
            // For each row the discount grows linearly with price: doubling 50 to 100 doubles 4 to
            // 8, and 30 to 60 doubles 2.5 to 5.
            Assert.Equal(Fix64.New(4), row1.GetDiscount(50));
            Assert.Equal(Fix64.New(8), row1.GetDiscount(100));
            Assert.Equal(Fix64.New(2.5), row2.GetDiscount(30));
            Assert.Equal(Fix64.New(5), row2.GetDiscount(60));
            // 40 × 7.5 / 90 = 10/3, within the rounding of the two divisions.
            Assert.InRange((double)row2.GetDiscount(40), 10.0 / 3 - 1e-8, 10.0 / 3 + 1e-8);
        }

        [Fact]
        public void BonusColumnsBecomeTheRowsRewards()
        {
            // BonusType gives the kind (a currency needs no id), else the item table tells it later.
            BonusInfo gold = Assert.Single(Config.Get<DailyShopConfig>(1).GetBonusInfos());
            // Comparing tuples checks type, class id and amount in one assertion; the gold reward
            // carries class id 0.
            Assert.Equal((ItemType.Gold, 0, 500), (gold.Type, gold.ClassId, gold.Amount));
            BonusInfo item = Config.Get<DailyShopConfig>(2).GetFirstBonus();
            // GetFirstBonus gives the first entry of the row's rewards, here an item with class id
            // 1201 and amount 2.
            Assert.Equal((ItemType.Item, 1201, 2), (item.Type, item.ClassId, item.Amount));
            // A slot of amount 0 is empty; a row without bonus columns has no list at all.
            Assert.Empty(Config.Get<DailyShopConfig>(3).GetBonusInfos());
            // Two kinds of empty answer: row 3 has bonus columns whose amounts are all 0, giving
            // an empty list and no first bonus, while PowerChipConfig rows have no bonus columns
            // and give null for the list too.
            Assert.Null(Config.Get<DailyShopConfig>(3).GetFirstBonus());
            Assert.Null(PowerChipConfigCategory.Instance.Get(1).GetBonusInfos());
            Assert.Null(PowerChipConfigCategory.Instance.Get(1).GetFirstBonus());
        }

        [Fact]
        public void ChargeProductsAreFoundByName()
        {
            // ChargeConfigCategory looks its rows up by product name.
            ChargeConfigCategory products = ChargeConfigCategory.Instance;
            Assert.Equal(160, products.GetProduct("gift.daily.1").Price);
            Assert.False(products.GetProduct("gift.daily.1").IsFree);
            Assert.True(products.GetProduct("gift.free").IsFree);
            // Unknown, empty and null names all give null rather than throwing.
            Assert.Null(products.GetProduct("gift.unknown"));
            Assert.Null(products.GetProduct(""));
            Assert.Null(products.GetProduct(null));
        }

        [Fact]
        public void GrowthCostsAreTheDifferenceOfRunningTotals()
        {
            // Rows 1-3 cost 100, 200 and 400 gold (the last row's own cost never counts).
            UnitGrowFactorConfigCategory grow = UnitGrowFactorConfigCategory.Instance;
            // GetGold(level, count) sums the costs of count levels starting at level: 1 and 2 give
            // 100 + 200 = 300, 2 and 1 give 200, and a count of 0 gives 0.
            Assert.Equal(300, grow.GetGold(1, 2));
            Assert.Equal(200, grow.GetGold(2, 1));
            Assert.Equal(30, grow.GetUnitExp(1, 2));
            Assert.Equal(0, grow.GetGold(1, 0));
            // A span running past the table answers int.MaxValue instead of a partial sum.
            Assert.Equal(int.MaxValue, grow.GetGold(2, 5));
            // GetConfig(2, 0) returns row 3, the same row the clamped lookup below gives.
            Assert.Same(grow.Get(3), grow.GetConfig(2, 0));
            // Past the highest level the last row stands.
            Assert.Same(grow.Get(3), grow.GetConfig(9, 0));
        }

        [Fact]
        public void BossTargetsScaleTheDamageColumn()
        {
            // The row of the latest day reached; its thresholds are Damage × 10^4 × each fill step.
            ThemeBossTargetConfig target = ThemeBossTargetConfigCategory.Instance.GetConfig(7, 2);
            Assert.Same(ThemeBossTargetConfigCategory.Instance.Get(1), target);
            // With the first fill step, row 1's threshold is 150000; its largest is 3000000.
            Assert.Equal(150000, target.GetDamage(0));
            Assert.Equal(3000000, target.GetMaxDamage());
            // 450000 reaches bonus index 1, while 149999, one below the first threshold, gives -1.
            Assert.Equal(1, target.GetBonusIndex(450000));
            Assert.Equal(-1, target.GetBonusIndex(149999));
            // Changing the second argument from 2 to 9 picks another row, whose first threshold is
            // 250000.
            Assert.Equal(250000, ThemeBossTargetConfigCategory.Instance.GetConfig(7, 9).GetDamage(0));
        }

        [Fact]
        public void CampWarCityTypeComesFromTheId()
        {
            // Whole hundreds are bases (1), 999 is 5, else the tens digit 1-3 gives 2-4.
            Assert.Equal(1, CampWarCityConfig.GetCityType(200));
            Assert.Equal(5, CampWarCityConfig.GetCityType(999));
            // 213 has tens digit 1 and maps to 2.
            Assert.Equal(2, CampWarCityConfig.GetCityType(213));
            // 145 has tens digit 4, outside 1-3, and is neither a whole hundred nor 999, so the
            // answer is 0.
            Assert.Equal(0, CampWarCityConfig.GetCityType(145));
        }
    }
}
