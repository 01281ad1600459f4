/*
 * User variant that keeps every base behavior; its ExportForUser returns DB, as the base one does.
 */
namespace ETModel
{
    public class ZeLiangMeng : User
    {
        public ZeLiangMeng(string index, DData data, bool markAsDirty = false) : base(index, data, markAsDirty) 
        {
        }

        public override DData ExportForUser() 
        {
            return DB;
        }
    }
}
