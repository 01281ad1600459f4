namespace ETHotfix
{
    /// <summary>
    /// The stored form of a forged part result: {v structure version (1), rid result id, uid unit,
    /// lv, q quality, ba base attributes, ra refine attributes ({id, a attribute, v value}), s
    /// score, de dismantle essence, ti/tr target iid and revision, task, seq, t time}; and of a power preview
    /// {rid, ti, tr, before, after}.
    /// </summary>
    public static class PartExResultData
    {
        public static DData Create(long resultId, int unitId, int level, int quality, DData baseAttrs, DData[] refineAttrs, int score, int essence,
            long targetIid = 0, int targetRevision = 0, long taskId = 0, int sequence = 0, long time = 0)
        {
            DData result = new DData("v", 1, "rid", resultId, "uid", unitId, "lv", level, "q", quality, "s", score, "de", essence);
            result.SetData("ba", Clone(baseAttrs) ?? new DData());
            result.Set("ra", refineAttrs ?? new DData[0]);
            result.SetLong("ti", targetIid);
            result.SetInt("tr", targetRevision);
            result.SetLong("task", taskId);
            result.SetInt("seq", sequence);
            result.SetLong("t", time);
            return result;
        }

        public static DData CreateRefineAttr(int id, string attr, Fix64 value)
        {
            return new DData("id", id, "a", attr, "v", value);
        }

        /// <summary>
        /// A copy that later changes of the source do not reach; null for null.
        /// </summary>
        public static DData Clone(DData data)
        {
            return data?.Clone();
        }

        /// <summary>
        /// True for a preview of the result: its id, a target and both powers.
        /// </summary>
        public static bool IsPowerPreview(DData preview, long resultId)
        {
            return preview != null && preview.QueryLong("rid") == resultId && preview.ContainsKey("ti") && preview.ContainsKey("tr")
                    && preview.QueryLong("before", -1) >= 0 && preview.QueryLong("after", -1) >= 0;
        }

        /// <summary>
        /// True when both are previews of the result with the same target and powers.
        /// </summary>
        public static bool IsSamePowerPreview(DData expected, DData actual, long resultId)
        {
            return IsPowerPreview(expected, resultId) && IsPowerPreview(actual, resultId)
                    && expected.QueryLong("ti") == actual.QueryLong("ti") && expected.QueryInt("tr") == actual.QueryInt("tr")
                    && expected.QueryLong("before") == actual.QueryLong("before") && expected.QueryLong("after") == actual.QueryLong("after");
        }
    }
}
