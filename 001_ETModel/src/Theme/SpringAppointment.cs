/*
 * Per-role data of the 春日之约 theme: a plain Theme with no fields of its own.
 */
namespace ETModel
{
    /// <summary>
    /// 春日之约
    /// </summary>
    public class SpringAppointment : Theme
    {
        public SpringAppointment(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
