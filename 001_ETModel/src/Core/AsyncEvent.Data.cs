namespace ETModel
{
    public static partial class AsyncEvent
    {
        /// <summary>
        /// The argument of a flush event: the record (Data, whose Domain owns it) and its changed
        /// keys (Dirty; a removed key or entity is null). The Redis_*Flush handlers store Dirty.
        /// </summary>
        public abstract class DataFlush<E, T> where E : DataFlush<E, T>, new()
        {
            public T Data;

            public DData Dirty;

            public static ETTask Publish(T data, DData dirty) => Game.EventSystem.PublishAsync(new E { Data = data, Dirty = dirty });
        }

        public sealed class RoleObjectFlush : DataFlush<RoleObjectFlush, IRoleObject> { }

        public sealed class RoleContainerFlush : DataFlush<RoleContainerFlush, IRoleContainer> { }

        /// <summary>
        /// Raised by the role's figure record besides its RoleObjectFlush (the name is spelled so
        /// by its handler); LegionFigureFulsh likewise for the guild's figure.
        /// </summary>
        public sealed class RoleFigureFulsh : DataFlush<RoleFigureFulsh, IRoleObject> { }

        public sealed class LegionObjectFlush : DataFlush<LegionObjectFlush, ILegionObject> { }

        public sealed class LegionContainerFlush : DataFlush<LegionContainerFlush, ILegionContainer> { }

        public sealed class LegionFigureFulsh : DataFlush<LegionFigureFulsh, ILegionObject> { }

        public sealed class ServerObjectFlush : DataFlush<ServerObjectFlush, AServerObject> { }

        public sealed class ServerContainerFlush : DataFlush<ServerContainerFlush, AServerContainer> { }

        public sealed class GameplayObjectFlush : DataFlush<GameplayObjectFlush, AGameplayObject> { }

        public sealed class GameplayContainerFlush : DataFlush<GameplayContainerFlush, AGameplayContainer> { }
    }
}
