/*
 * Join row linking a card to a reader; both keys are nullable, so either side may be unset.
 */
namespace Selteno.Data
{
    public class CardInReader
    {
        public long CardInReaderID { get; set; }
        public long? CardID { get; set; }
        public long? ReaderID { get; set; }
    
        public virtual Card Card { get; set; }
        public virtual Reader Reader { get; set; }
    }
}
