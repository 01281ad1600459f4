namespace ETModel
{
    /// <summary>
    /// What the client gave when it logged in on a PlayerSession: its account and the login body.
    /// </summary>
    public class LoginParameter
    {
        public string Account;

        public DData Data;
    }
}
