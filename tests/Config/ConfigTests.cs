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
        private readonly ConfigFixture m_Fixture;

        public ConfigTests(ConfigFixture fixture)
        {
            m_Fixture = fixture;
        }

        private static ConfigComponent Config => SingleComponent<ConfigComponent>.Instance;

        [Fact]
        public void StartLoadsTheTablesOfItsRole()
        {
            Assert.Same(Config, Game.Scene.GetComponent<ConfigComponent>());
            Assert.Same(PowerChipConfigCategory.Instance, Config.AllConfig[typeof(PowerChipConfig)]);
            Assert.Same(PowerChipConfigCategory.Instance, Config.GetCategory("PowerChipConfig"));
            Assert.Equal(5, PowerChipConfigCategory.Instance.Count);
            // A client-only table is not loaded by a server process.
            Assert.False(Config.AllConfig.ContainsKey(typeof(ChainGiftConfig_740)));
        }

        [Fact]
        public void RowIsFoundByIdThroughComponentAndCategory()
        {
            IConfig row = Config.Get(typeof(PowerChipConfig), 3);
            Assert.Same(PowerChipConfigCategory.Instance.Get(3), row);
            Assert.Equal(10, ((PowerChipConfig)row).AttrValue);
            Assert.Same(row, Config.Get<PowerChipConfig>(3));
            Assert.Null(Config.Get(typeof(PowerChipConfig), 99));
            Assert.Null(PowerChipConfigCategory.Instance.Get(99));
            Assert.Throws<Exception>(() => Config.Get(typeof(ConfigTests), 1));
        }

        [Fact]
        public void OnInitializedIndexSumsFixedPointValues()
        {
            // Rows by Attr: Atk 5, 5, 10 (ids 1-3), Hp 50, 80 (ids 4-5).
            Assert.Equal(Fix64.New(10), PowerChipConfigCategory.Instance.GetAttrValue("Atk", 2));
            Assert.Equal(Fix64.New(20), PowerChipConfigCategory.Instance.GetAttrValue("Atk", 3));
            Assert.Equal(Fix64.New(130), PowerChipConfigCategory.Instance.GetAttrValue("Hp", 5));
            Assert.Equal(Fix64.zero, PowerChipConfigCategory.Instance.GetAttrValue("Crit", 5));
            // Fix64 columns: 0.25 four times is exactly one; "1.5" as text reads the same as 1.5.
            Assert.Equal(Fix64.one, AbyssAttrConfigCategory.Instance.Get(1).Value * 4);
            Assert.Equal(Fix64.New(1.5), AbyssAttrConfigCategory.Instance.Get(2).Value);
        }

        [Fact]
        public void ChannelFileOverridesCommonConfig()
        {
            Assert.Equal("JP", ConfigChannelType.s_Rails[0]);
            Assert.Equal(3000, CommonConfig.TowerBattleMaxLevel);
            Assert.Equal(new[] { Fix64.New(10), Fix64.New(20), Fix64.New(30.5) }, CommonConfig.CastleTrainCampDefBuff);
        }

        [Fact]
        public void LoadSystemReloadReplacesTheTables()
        {
            PowerChipConfigCategory old = PowerChipConfigCategory.Instance;
            m_Fixture.WithTable("PowerChipConfig.bytes", "[{\"Id\": 7, \"Attr\": \"Atk\", \"AttrValue\": 3}]", () =>
            {
                Game.EventSystem.Load();
                Assert.NotSame(old, PowerChipConfigCategory.Instance);
                Assert.Same(PowerChipConfigCategory.Instance, Config.AllConfig[typeof(PowerChipConfig)]);
                Assert.Equal(1, PowerChipConfigCategory.Instance.Count);
                Assert.Equal(Fix64.New(3), PowerChipConfigCategory.Instance.GetAttrValue("Atk", 7));
            });
            Assert.Equal(5, PowerChipConfigCategory.Instance.Count);
        }

        [Fact]
        public void BrokenOrRepeatedRowsFailTheLoadNamingTheFile()
        {
            m_Fixture.WithTable("PowerChipConfig.bytes", "[{\"Id\": 1, \"Attr\": ", () =>
            {
                InvalidDataException e = Assert.Throws<InvalidDataException>(() => Config.Load());
                Assert.Contains("PowerChipConfig.bytes", e.Message);
            });
            m_Fixture.WithTable("PowerChipConfig.bytes", "[{\"Id\": 1}, {\"Id\": 1}]", () =>
            {
                InvalidDataException e = Assert.Throws<InvalidDataException>(() => Config.Load());
                Assert.Contains("PowerChipConfig.bytes: Id 1", e.Message);
            });
            m_Fixture.WithTable("PowerChipConfig.bytes", "{\"Id\": 1}", () =>
            {
                Assert.Throws<InvalidDataException>(() => Config.Load());
            });
            Assert.Equal(5, PowerChipConfigCategory.Instance.Count);
        }

        [Fact]
        public void MissingTableFileLoadsEmpty()
        {
            string path = Path.Combine(m_Fixture.DataPath, "PowerChipConfig.bytes");
            string old = File.ReadAllText(path);
            File.Delete(path);
            try
            {
                Config.Load();
                Assert.Equal(0, PowerChipConfigCategory.Instance.Count);
                Assert.Null(PowerChipConfigCategory.Instance.Get(1));
            }
            finally
            {
                File.WriteAllText(path, old);
                Config.Load();
            }
        }
    }
}
