/*
 * User variant whose login export also copies the stored product_code and channel_code, plus the
 * stored "userId" value under the key "uid". Its anti-addiction flag still follows the base
 * ID-card check.
 */
namespace ETModel
{
    public class UserDorneTraQuick : User
    {
        public UserDorneTraQuick(string index, DData data, bool markAsDirty = false) : base(index, data, markAsDirty) 
        {
        }

        public override DData ExportForUser() 
        {
            return DB;
        }
        public override DData ExportForLogin()
        {
            DData data = base.ExportForLogin();
            data.Set("product_code", DB.Query("product_code"));
            data.Set("uid", DB.Query("userId"));
            data.Set("channel_code", DB.Query("channel_code"));
            return data;
        }
    }
}
