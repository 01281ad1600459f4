using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A cancellation source inside a battle (a buff's timed run, a unit's life drain): Cancel runs
    /// what was registered on its Token.
    /// </summary>
    public class BattleCancellationTokenSource : BattleComponent
    {
        public ETCancellationToken Token { get; private set; }

        protected override void OnAwake()
        {
            Token = new ETCancellationToken();
        }

        public void Cancel()
        {
            Token?.Cancel();
            Dispose();
        }

        protected override void OnDisposed()
        {
            Token = null;
        }
    }
}
