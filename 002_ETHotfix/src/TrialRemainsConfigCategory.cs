/*
 * Sorts trial remains row ids into blue, purple and orange lists once after loading and copies one
 * list on request. OnInitialized compares each row's int Quality with the Quality enum values;
 * rows of any other quality go into no list and are never returned by CopyRemains. CopyRemains
 * reads the lists, so OnInitialized must have run first, and EndInit publishes the category
 * through the static Instance.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    using ETModel;

    [Config(-1073741568)]
    public class TrialRemainsConfigCategory : ACategory<TrialRemainsConfig>
    {
        /// <summary>
        /// Row keys in load order, one list per quality; they stay private and are only copied out.
        /// </summary>
        private List<int> m_Blue;
        private List<int> m_Purple;
        private List<int> m_Orange;

        public static TrialRemainsConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Blue = new List<int>();
            m_Purple = new List<int>();
            m_Orange = new List<int>();
            dict.Foreach((key, value) =>
            {
                switch (value.Quality)
                {
                    case (int)Quality.Blue:
                        m_Blue.Add(key);
                        break;
                    case (int)Quality.Purple:
                        m_Purple.Add(key);
                        break;
                    case (int)Quality.Orange:
                        m_Orange.Add(key);
                        break;
                    default:
                        break;
                }
            });
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, so calling twice for Blue adds each
        /// blue id twice; the list must not be null, and a quality other than the three adds
        /// nothing.
        /// </summary>
        public void CopyRemains(Quality quality, List<int> list)
        {
            switch (quality)
            {
                case Quality.Blue:
                    foreach (var blue in m_Blue)
                    {
                        list.Add(blue);
                    }

                    break;
                case Quality.Purple:
                    foreach (var purple in m_Purple)
                    {
                        list.Add(purple);
                    }

                    break;
                case Quality.Orange:
                    foreach (var orange in m_Orange)
                    {
                        list.Add(orange);
                    }

                    break;
            }
        }

        public override Type ConfigType
        {
            get
            {
                return typeof(TrialRemainsConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "TrialRemainsConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
