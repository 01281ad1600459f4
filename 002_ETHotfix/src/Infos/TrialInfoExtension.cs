namespace ETHotfix
{
    public static class TrialInfoExtension
    {
        public static void Awake(this TrialInfo self)
        {
        }
    }
}
