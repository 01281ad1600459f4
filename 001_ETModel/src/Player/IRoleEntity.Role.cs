/*
 * An entity reaches its Role through its container's domain, cast to Role.
 */
namespace ETModel
{
    public abstract partial class IRoleEntity
    {
        public new Role Domain => (Role)m_Container.Domain;
    }
}
