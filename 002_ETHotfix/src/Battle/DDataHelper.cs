using ETModel;

namespace ETHotfix
{
    public static class DDataHelper
    {
        /// <summary>
        /// Copies every key of source into target (documents and lists copied too).
        /// </summary>
        public static void CopyEx(DData target, DData source)
        {
            target?.CopyDeeply(source, false);
        }
    }
}
