using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Holds the helper components of every role (InformationComponentSystem creates them as its
    /// children, again at each reload); the start adds it to Game.Scene.
    /// </summary>
    public class InformationComponent : SingleComponent<InformationComponent>
    {
        public List<Component> CompList;
    }
}
