/*
 * Card entity: a code value owned by one person through PersonID, linked to readers by
 * CardInReader rows.
 */
using System.Collections.Generic;

namespace Selteno.Data
{
    public class Card
    {
        public Card()
        {
            // Starts empty, so a new card can take reader links right away.
            this.CardInReaders = new HashSet<CardInReader>();
        }
        
        public long CardID { get; set; }
        public string CodeValue { get; set; }
        public long PersonID { get; set; }
    
        public virtual Person Person { get; set; }
        public virtual ICollection<CardInReader> CardInReaders { get; set; }
    }
}
