namespace ETModel
{
    /// <summary>
    /// A pooled stack counter (buff stacks): Retain adds, Release takes one off, Reset clears.
    /// </summary>
    public class RefCounter : Pool<RefCounter>
    {
        public int RefCount { get; private set; }

        public void Retain()
        {
            RefCount++;
        }

        public void Retain(int count)
        {
            RefCount += count;
        }

        public void Release()
        {
            if (RefCount > 0)
            {
                RefCount--;
            }
        }

        public void Reset()
        {
            RefCount = 0;
        }

        /// <summary>
        /// Back to the pool with no stacks.
        /// </summary>
        public override void Dispose()
        {
            Reset();
            base.Dispose();
        }
    }
}
