/*
 * Declares the theme draw prop category for RallyDrawPropConfig records read from
 * Theme/RallyDrawPropConfig, and stores it in the static Instance only after the
 * ThemeDrawPropConfigCategory base has finished EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.ExcelExporter | AppType.Server | AppType.Client | AppType.GM)]
    public class RallyDrawPropConfigCategory : ThemeDrawPropConfigCategory
    {
        public static RallyDrawPropConfigCategory Instance;
        public override Type ConfigType { get { return typeof(RallyDrawPropConfig); } }
        public override string ConfigFile { get { return "Theme/RallyDrawPropConfig"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
