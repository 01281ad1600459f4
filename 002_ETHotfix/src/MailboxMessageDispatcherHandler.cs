/*
 * Hands actor messages that reach a Dispatcher mailbox to the scene's
 * ActorMessageDispatcherComponent. The session and message are wrapped in an ActorMessageInfo.
 * Exceptions from dispatching are logged and not rethrown.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MailboxHandler(AppType.Dispatcher, "Dispatcher")]
    public class MailboxMessageDispatcherHandler : IMailboxHandler
    {
        public async ETTask Handle(Session session, Entity entity, object actorMessage)
        {
            try
            {
                await ActorMessageDispatcherComponentHelper.Handle(Game.Scene.GetComponent<ActorMessageDispatcherComponent>(),
                    entity, new ActorMessageInfo() { Session = session, Message = actorMessage });
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }
    }
}
