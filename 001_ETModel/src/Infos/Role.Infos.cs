/*
 * Gives the role one record object for each play mode, plus the fish and shop containers. All of
 * them are built in CreateInfos, each with the role passed as its domain. Their setters are
 * private, so CreateInfos is the only place in this class that assigns them. The Player half
 * exposes some of these records by reading through to its Role on every access, so it always
 * returns what the role holds at that moment.
 */
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The role's play-mode records (made by CreateInfos in the constructor, before any load).
    /// </summary>
    public partial class Role
    {
        public DrawInfo DrawInfo { get; private set; }

        public ChallengeDungeonInfo ChallengeDungeonInfo { get; private set; }

        public TrialTowerInfo TrialTowerInfo { get; private set; }

        public LadderInfo LadderInfo { get; private set; }

        public HolyVaultInfo HolyVaultInfo { get; private set; }

        public CastlePeakInfo CastlePeakInfo { get; private set; }

        public ZoneDanInfo ZoneDanInfo { get; private set; }

        public TohnoInfo TohnoInfo { get; private set; }

        public HomeGuardInfo HomeGuardInfo { get; private set; }

        public FishingInfo FishingInfo { get; private set; }

        /// <summary>
        /// Unlike its neighbours, this is a container of per-fish entities keyed by fish id, not a
        /// single record object.
        /// </summary>
        public FishContainer Fishs { get; private set; }

        public DailyBossInfo DailyBossInfo { get; private set; }

        public CastleTrainCampInfo CastleTrainCampInfo { get; private set; }

        public HeroPoetryInfo HeroPoetryInfo { get; private set; }

        public GloryJourneyInfo GloryJourneyInfo { get; private set; }

        public EngineTalentInfo EngineTalentInfo { get; private set; }

        public EngramForgeInfo EngramForgeInfo { get; private set; }

        public DiamondAdventure DiamondAdventure { get; private set; }

        public ExploreInfo Explore { get; private set; }

        public TrialInfo Trial { get; private set; }

        public FriendInfo Friends { get; private set; }

        /// <summary>
        /// The entries of this container come from ShopComponent's Creator, so a shop id yields no
        /// entry while that component or its Creator is absent.
        /// </summary>
        public ShopContainer Shops { get; private set; }

        public ProfitData ProfitData { get; private set; }

        public TacticalTrialInfo TacticalTrialInfo { get; private set; }

        /// <summary>
        /// The artifact messages of the request under way ("_artifact" of the reply).
        /// </summary>
        public readonly List<string> ArtifactTriggers = new List<string>();

        /// <summary>
        /// Every record is built without stored data. Calling this again would replace each object
        /// with a new one, leaving any reference held elsewhere pointing at the old record.
        /// </summary>
        private void CreateInfos()
        {
            DrawInfo = new DrawInfo(this);
            ChallengeDungeonInfo = new ChallengeDungeonInfo(this);
            TrialTowerInfo = new TrialTowerInfo(this);
            LadderInfo = new LadderInfo(this);
            HolyVaultInfo = new HolyVaultInfo(this);
            CastlePeakInfo = new CastlePeakInfo(this);
            ZoneDanInfo = new ZoneDanInfo(this);
            TohnoInfo = new TohnoInfo(this);
            HomeGuardInfo = new HomeGuardInfo(this);
            FishingInfo = new FishingInfo(this);
            Fishs = new FishContainer(this);
            DailyBossInfo = new DailyBossInfo(this);
            CastleTrainCampInfo = new CastleTrainCampInfo(this);
            HeroPoetryInfo = new HeroPoetryInfo(this);
            GloryJourneyInfo = new GloryJourneyInfo(this);
            EngineTalentInfo = new EngineTalentInfo(this);
            EngramForgeInfo = new EngramForgeInfo(this);
            DiamondAdventure = new DiamondAdventure(this);
            Explore = new ExploreInfo(this);
            Trial = new TrialInfo(this);
            Friends = new FriendInfo(this);
            Shops = new ShopContainer(this);
            ProfitData = new ProfitData(this);
            TacticalTrialInfo = new TacticalTrialInfo(this);
        }
    }

    public partial class Player
    {
        /// <summary>
        /// These are expression-bodied getters, so nothing is cached; each read goes to Role.
        /// </summary>
        public DiamondAdventure DiamondAdventure => Role.DiamondAdventure;

        /// <summary>
        /// Player calls this ExploreInfo while Role calls it Explore, but both names reach the same
        /// object.
        /// </summary>
        public ExploreInfo ExploreInfo => Role.Explore;

        public LadderInfo LadderInfo => Role.LadderInfo;

        public TohnoInfo TohnoInfo => Role.TohnoInfo;

        public FishingInfo FishingInfo => Role.FishingInfo;

        public FishContainer Fishs => Role.Fishs;

        public GloryJourneyInfo GloryJourneyInfo => Role.GloryJourneyInfo;

        public EngineTalentInfo EngineTalentInfo => Role.EngineTalentInfo;

        public EngramForgeInfo EngramForgeInfo => Role.EngramForgeInfo;

        /// <summary>
        /// Player's Trial is Role's Trial, the trial valley record, and not the TrialTowerInfo or
        /// TacticalTrialInfo records.
        /// </summary>
        public TrialInfo Trial => Role.Trial;
    }
}
