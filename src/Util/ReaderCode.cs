/*
 * Holds a numeric id with a code and user text; ToString joins code and user text with a tab.
 */
namespace Selteno.Util
{
    public class ReaderCode
    {
        public ReaderCode()
        {
        }

        public ReaderCode(int id, string code, string userInfo)
        {
            Id = id;
            // Null or empty arguments leave the property at its default null.
            if (!string.IsNullOrEmpty(code)) Code = code;
            if (!string.IsNullOrEmpty(userInfo)) UserInfo = userInfo;
        }

        public int Id { get; set; }
        public string Code { get; set; }
        public string UserInfo { get; set; }

        public override string ToString()
        {
            return Code + "\t" + UserInfo;
        }
    }
}
