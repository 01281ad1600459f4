namespace ETHotfix
{
    /// <summary>
    /// The logic part of a unit: its life, buff, skill and move components hang under it.
    /// </summary>
    public abstract class LogicUnit : BasicUnit
    {
        /// <summary>
        /// Spawns the unit's model (a client's job).
        /// </summary>
        public virtual void LoadGameObject(SpawnType spawnType)
        {
        }

        /// <summary>
        /// Last work before the unit goes (a client drops its model).
        /// </summary>
        public virtual void PreDispose()
        {
        }

        /// <summary>
        /// Applies the unit's LocalScale to its model (a client's job).
        /// </summary>
        public virtual void RefreshScale()
        {
        }
    }

    /// <summary>
    /// The logic unit of a server battle: logic only, no model.
    /// </summary>
    public class ServerLogicUnit : LogicUnit
    {
    }
}
