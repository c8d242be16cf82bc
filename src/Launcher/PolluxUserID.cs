/*
 * Wraps a user id string: HasValue is false for null or empty, and ToString returns the string
 * unchanged, null included.
 */
namespace Launcher
{
    /// <summary>
    /// The user's id in Pollux.
    /// </summary>
    public class PolluxUserID
    {
        private string value;
        public PolluxUserID(string id)
        {
            value = id;
        }
        public bool HasValue()
        {
            return false == string.IsNullOrEmpty(value);
        }

        public override string ToString()
        {
            return value;
        }
    }
}
