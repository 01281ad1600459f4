namespace ETModel
{
    /// <summary>
    /// A hero's live attributes and power (built and refreshed by HeroDataExtensions): its unit,
    /// its attributes, the attribute groups bound to them, and the Atk weights of its Atn/Int.
    /// </summary>
    public class HeroData : Pool<HeroData>
    {
        public UnitEns Unit;

        public Charater Attr;

        public AttrGroups Groups;

        public HeroPower Power = new HeroPower();

        public PropertyValue AtnScore;

        public PropertyValue IntScore;

        public void Init(bool isPool)
        {
            Power.Clear();
            AtnScore = PropertyValue.Create(Fix64.zero, isPool);
            IntScore = PropertyValue.Create(Fix64.zero, isPool);
            Groups = AttrGroups.Create((attr, value) => Attr.Refresh(attr, value), isPool);
        }
    }
}
