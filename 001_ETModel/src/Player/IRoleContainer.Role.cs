/*
 * Hides the base Domain behind a Role view; the cast throws for other domains.
 */
namespace ETModel
{
    public abstract partial class IRoleContainer
    {
        public new Role Domain => (Role)m_Domain;
    }
}
