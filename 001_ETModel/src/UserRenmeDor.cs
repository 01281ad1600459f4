/*
 * User variant whose anti-addiction flag reads the stored "isAuth" value rather than ID-card data.
 * Its login export also includes the stored appId and channelId.
 */
namespace ETModel
{
    public class UserRenmeDor : User
    {
        public override bool IsAutiAddicationAuth => GetBoolean("isAuth");

        public UserRenmeDor(string index, DData data, bool markAsDirty = false) : base(index, data, markAsDirty) 
        {
        }

        public override DData ExportForUser() 
        {
            return DB;
        }

        public override DData ExportForLogin()
        {
            DData data = base.ExportForLogin();
            data.Set("appId", DB.Query("appId"));
            data.Set("channelId", DB.Query("channelId"));
            return data;
        }
    }
}
