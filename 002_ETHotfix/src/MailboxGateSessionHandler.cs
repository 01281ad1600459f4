/*
 * Forwards actor messages that reach a Watcher "GateSession" mailbox to the client Session held as
 * the entity. Before sending, the message's ActorId is set to 0. Any exception during forwarding
 * is logged, not rethrown.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MailboxHandler(AppType.Watcher, "GateSession")]
    public class MailboxGateSessionHandler : IMailboxHandler
    {
        public async ETTask Handle(Session session, Entity entity, object actorMessage)
        {
            try
            {
                IActorMessage iActorMessage = actorMessage as IActorMessage;
                SendClient(entity as Session, iActorMessage);
                await ETTask.CompletedTask;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        public void SendClient(Session clientSession, IActorMessage iActorMessage)
        {
            // The id is zeroed on the message object itself, just before that object is sent to
            // the client.
            iActorMessage.ActorId = 0;
            clientSession.Send(iActorMessage);
        }
    }
}
