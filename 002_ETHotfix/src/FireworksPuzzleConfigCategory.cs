/*
 * Registers the fireworks puzzle table for ClientH, ClientM and Game. It pairs
 * FireworksPuzzleConfig rows with the Theme/FireworksPuzzleConfig file and sets Instance only
 * after base.EndInit has finished.
 */
using System;

namespace ETHotfix
{
    [ETModel.Config((int)(ETModel.AppType.ClientH | ETModel.AppType.ClientM | ETModel.AppType.Game))]
    public class FireworksPuzzleConfigCategory : ThemeConfigCategory
    {
        public static FireworksPuzzleConfigCategory Instance;
        public override Type ConfigType => typeof(FireworksPuzzleConfig);
        public override string ConfigFile => "Theme/FireworksPuzzleConfig";
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

    }
}
