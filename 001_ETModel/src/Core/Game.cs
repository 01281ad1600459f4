namespace ETModel
{
    public static class Game
    {
        private static EventSystem s_EventSystem;

        private static Scene s_Scene;

        public static EventSystem EventSystem => s_EventSystem ??= new EventSystem();

        public static Scene Scene => s_Scene ??= new Scene { Name = "Process" };

        /// <summary>
        /// Disposes the scene with every component under it; the next use builds a new one.
        /// </summary>
        public static void Close()
        {
            Scene scene = s_Scene;
            s_Scene = null;
            scene?.Dispose();
        }
    }
}
