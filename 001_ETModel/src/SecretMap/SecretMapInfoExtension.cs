using System;

namespace ETModel
{
    public static class SecretMapInfoExtension
    {
        /// <summary>
        /// The layout of a map (chapter, map); set by the SecretMapHelper that loads them, so the
        /// model's rules can read layouts.
        /// </summary>
        public static Func<int, int, SecretMapLvInfo> GetLvInfo;
    }
}
