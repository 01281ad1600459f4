/*
 * Base types for per-lode level tables. LodeConfigCategory is the abstract category each lode's
 * table derives from, and LodeConfig is a row type with virtual auto-properties that subclasses
 * can override.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public abstract class LodeConfigCategory : ACategory<LodeConfig>
    {
        public int MaxLevel
        {
            get
            {
                // Example: a table whose MaxId is 11 reports MaxLevel 10.
                return ((ACategory)this).MaxId - 1;
            }
        }
        protected override void OnInitialized()
        {
            base.OnInitialized();
        }
    }

    public class LodeConfig : IConfig
    {
        public virtual int Type
        {
            get;
            protected set;
        }

        public virtual string Icon
        {
            get;
            protected set;
        }

        public virtual int Challenge
        {
            get;
            protected set;
        }

        public virtual LodeCondType UpgradeType
        {
            get;
            protected set;
        }

        public virtual int UpgradeValue
        {
            get;
            protected set;
        }
    }
}
