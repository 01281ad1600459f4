namespace ETModel
{
    /// <summary>
    /// Inherits the "isAuth" flag and the appId and channelId export from UserRenmeDor without
    /// change.
    /// </summary>
    public class UserRenmeDorJapan : UserRenmeDor
    {
        public UserRenmeDorJapan(string index, DData data, bool markAsDirty = false) : base(index, data, markAsDirty) 
        {
        }
    }
}
