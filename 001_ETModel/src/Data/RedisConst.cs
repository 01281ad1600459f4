namespace ETModel
{
    public static class RedisConst
    {
        /// <summary>
        /// The Redis key of one record of a domain: "domainKey:dataKey".
        /// </summary>
        public static string GenerateKey(string domainKey, string dataKey) => domainKey + ":" + dataKey;
    }
}
