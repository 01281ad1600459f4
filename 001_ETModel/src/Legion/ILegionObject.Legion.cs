/*
 * Gives each guild record its domain, typed as the Legion holding it.
 */
namespace ETModel
{
    public abstract partial class ILegionObject
    {
        public new Legion Domain => (Legion)m_Domain;
    }
}
