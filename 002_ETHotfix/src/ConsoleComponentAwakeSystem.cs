/*
 * When the console component is created, it gets the shared REPL context, a console writer and the
 * app type as its prompt. Its loop is then started without being awaited.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class ConsoleComponentAwakeSystem : AwakeSystem<ConsoleComponent>
    {
        public override void Awake(ConsoleComponent self)
        {
            self.Context = ReplContext.Shared;
            self.Options = new ReplOptions(new ReplConsoleWriter());
            self.Prompt = App.AppType.ToString();
            self.Start().Coroutine();
        }
    }
}
