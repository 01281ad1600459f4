namespace ETModel
{
    public abstract partial class IConfig
    {
        /// <summary>
        /// Makes a row from data built in code (a buff made by a heal or a skill): the same as
        /// importing a table row.
        /// </summary>
        public void Build(DData data)
        {
            Import(data);
        }
    }
}
