namespace ETHotfix
{
    /// <summary>
    /// A row of the model table (ModelConfig), whose row class the first commit lacks: the model
    /// name and the pool its instances are spawned from, the columns ModelConfigCategory reads.
    /// </summary>
    public class ModelConfig : IConfig
    {
        protected string m_Model;
        protected SpawnType m_PoolType;

        public string Model { get { Initialize(); return m_Model; } protected set { m_Model = value; } }
        public SpawnType PoolType { get { Initialize(); return m_PoolType; } protected set { m_PoolType = value; } }

        public override bool Initialize()
        {
            if (m_Initialized) return false;
            m_Model = QueryString("Model");
            m_PoolType = QueryEnum<SpawnType>("PoolType");
            return base.Initialize();
        }
    }
}
