/*
 * Role holds the secret map record; each of Player's two properties reads that record, or the node
 * container, from its Role on every access.
 */
namespace ETModel
{
    public partial class Role
    {
        public readonly SecretMapInfo SecretMapInfo;
    }

    public partial class Player
    {
        public SecretMapInfo SecretMapInfo => Role.SecretMapInfo;

        public SecretMapNodeContainer SecretMapNodeContainer => Role.SecretMapNodeContainer;
    }
}
