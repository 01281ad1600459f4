using System;

namespace ETModel
{
    /// <summary>
    /// A position as a table stores it (three floats).
    /// </summary>
    [Serializable]
    public struct SVector3
    {
        public float x;
        public float y;
        public float z;
    }

    /// <summary>
    /// A rotation as a table stores it (four floats).
    /// </summary>
    [Serializable]
    public struct SQuaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;
    }
}
