namespace ETModel
{
    public partial class DData
    {
        /// <summary>
        /// A guid stored as the string guids are kept in (its UID form, RadixHelper).
        /// </summary>
        public void SetString(string key, long guid)
        {
            SetString(key, guid.UID());
        }
    }
}
