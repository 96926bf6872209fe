/*
 * Holds a key, a value and an alternative value; ToString joins all three with tabs, a null part
 * becoming empty text.
 */
namespace Selteno.Util
{
    public class ReaderInfo
    {
        public ReaderInfo(string key, string value, string altValue)
        {
            Key = key;
            Value = value;
            AlternativeValue = altValue;
        }

        public string Key { get; set; }
        public string Value { get; set; }
        public string AlternativeValue { get; set; }

        public override string ToString() => Key + "\t" + Value + "\t" + AlternativeValue;
    }
}
