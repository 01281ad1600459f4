namespace ETHotfix
{
    /// <summary>
    /// The collection grades the task conditions count (TaskPoolConfig: 1007 TotalOrangeCollection
    /// counts HighLimit, 1080 TotalRedCollection counts TenThousand), by their Quality value.
    /// </summary>
    public enum QualityType
    {
        HighLimit = Quality.Orange,
        TenThousand = Quality.Red,
    }
}
