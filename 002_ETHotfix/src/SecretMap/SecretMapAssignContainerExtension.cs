/*
 * Extension helpers for the secret map assignment container: waking every record, looking one up
 * by its long id through UID(), and listing the ids whose Chapter matches.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public static class SecretMapAssignContainerExtension
    {
        public static void Awake(this SecretMapAssignContainer self)
        {
            // Loops over a copy of Values, so the walk does not rely on the container staying
            // unchanged while each Awake runs.
            foreach (SecretMapAssignEns ens in new List<SecretMapAssignEns>(self.Values))
            {
                ens.Awake();
            }
        }

        public static SecretMapAssignEns Get(this SecretMapAssignContainer self, long iid)
        {
            return self.Get(iid.UID());
        }

        /// <summary>
        /// The ids of the assignments that run in the chapter.
        /// </summary>
        public static List<long> GetAssignsByChapter(this SecretMapAssignContainer self, int chapter)
        {
            List<long> list = new List<long>();
            foreach (SecretMapAssignEns ens in self.Values)
            {
                if (ens.Chapter == chapter)
                {
                    list.Add(ens.IID);
                }
            }
            return list;
        }
    }
}
