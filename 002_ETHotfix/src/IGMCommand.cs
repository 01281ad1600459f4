using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A GM command, addressed by its class name (message 101 carries it as "cmd" to a zone). Each
    /// command overrides the scopes it serves; the others answer Data_Error. Handle(Player, DData)
    /// comes with the player model and ProcessArea(PlayServiceConfig, DData) with the play
    /// services, each in a part of its own (IGMCommand.Player.cs, IGMCommand.Area.cs).
    /// </summary>
    public abstract partial class IGMCommand
    {
        public virtual ETTask<DData> ProcessZone(DData args)
        {
            return ETTask<DData>.FromResult(ResponseUtil.CommonError(ErrType.Data_Error));
        }

        public virtual ETTask<DData> ProcessDist(DData args)
        {
            return ETTask<DData>.FromResult(ResponseUtil.CommonError(ErrType.Data_Error));
        }

        /// <summary>
        /// The command of the class name among the loaded assemblies; null when there is none.
        /// </summary>
        public static IGMCommand Get(string name)
        {
            foreach (Type type in Game.EventSystem.GetSubclass(typeof(IGMCommand)))
                if (type.Name == name)
                    return (IGMCommand)Activator.CreateInstance(type);
            return null;
        }
    }
}
