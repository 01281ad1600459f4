namespace ETModel
{
    public partial class DData
    {
        /// <summary>
        /// The value under key, as a dictionary gives it (HomeGuardInfoExtension reads the lineup's
        /// slots so).
        /// </summary>
        public bool TryGetValue(string key, out object value) => m_Values.TryGetValue(key, out value);
    }
}
