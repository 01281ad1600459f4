/*
 * Stores a byte unchanged; the binary and JSON forms read it back as an int.
 */
namespace ETModel
{
    public partial class DData
    {
        public DData SetByte(string key, byte value) => Set(key, value);
    }
}
