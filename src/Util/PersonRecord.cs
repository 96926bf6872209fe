/*
 * Holds one person's name parts and code value, together with whether a matching person already
 * exists and that existing person's name.
 */
using Selteno.Resources;

namespace Selteno.Util
{
    public class PersonRecord
    {
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string CodeValue { get; set; }
        public string DisplayName { get { return AppUtil.Left(LastName + FirstName, Res.MaxDisplayNameLength); } }
        public bool Exists { get; set; }
        public string ExistedPersonName { get; set; }
    }
}
