namespace ETModel
{
    /// <summary>
    /// The role's tactical trial, by hero: the stages completed ("p1": hero → stage keys), the
    /// stages whose reward it took ("p2") and whether it took the total bonus ("p3").
    /// </summary>
    public class TacticalTrialInfo : IRoleObject
    {
        public override string DataKey => "tacticaltrial";

        public TacticalTrialInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int[] GetCompletedStages(int hero) => GetStages("p1", hero);

        public void SetCompletedStages(int hero, int[] stages) => SetByHero("p1", hero, stages);

        public int[] GetRewardedStages(int hero) => GetStages("p2", hero);

        public void SetRewardedStages(int hero, int[] stages) => SetByHero("p2", hero, stages);

        public bool IsTotalBonusReceived(int hero) => GetData("p3")?.QueryBoolean(hero.ToString()) ?? false;

        public void SetTotalBonusReceived(int hero, bool received) => SetByHero("p3", hero, received);

        private int[] GetStages(string key, int hero) => GetData(key)?.QueryIntArray(hero.ToString()) ?? System.Array.Empty<int>();

        private void SetByHero(string key, int hero, object value)
        {
            DData data = GetData(key) ?? new DData();
            data.Set(hero.ToString(), value);
            Set(key, data);
        }
    }
}
