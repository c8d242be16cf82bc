/*
 * Reads a user id from a response, first as JSON with a "UserID" member, then by matching a
 * "UserID:" line in the text.
 */
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using App;

namespace Launcher
{
    [DataContract]
    public class PolluxUserInfo
    {
        [DataMember(Name = "UserID")]
        public string UserId;

        public PolluxUserInfo()
        {
            UserId = "";
        }
        /// <summary>
        /// ユーザーIDの取得.
        /// </summary>
        public bool TryLoadUserId(string response, bool trim)
        {
            UserId = "";
            string responseText = HttpExchange.ResponseText(response, trim);
            if (responseText == null) {
                return false;
            }
            PolluxUserInfo obj = JsonStore<PolluxUserInfo>.Deserialize(responseText);
            if (obj != null) {
                // A parsed object counts as success even if its UserId is null or empty.
                UserId = obj.UserId;
                return true;
            }
            // Matches the prefix, then digits, an underscore and more digits, ignoring case:
            // "userid:  12_34" yields "12_34".
            var match = (new
                Regex(@"(UserID:)[\t ]*[0-9]+_[0-9]+",
                      RegexOptions.IgnoreCase | RegexOptions.Singleline))
                .Matches(responseText);
            foreach (Match m in match) {
                int pos = m.Value.IndexOf(":");
                // Only the first match is used. Any spaces or tabs after the colon are dropped.
                UserId = m.Value.Substring(pos + 1).TrimStart(' ', '\t');
                return true;
            }
            return false;
        }
    }
}
