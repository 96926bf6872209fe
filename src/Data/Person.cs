/*
 * Person, PersonGroup and PersonInGroup model people and their many-to-many group membership, with
 * PersonInGroup holding both keys and a navigation to each side. Person also owns cards through
 * Card.PersonID, and adds a computed FullName plus two group fields kept beside the stored data.
 */
using System;
using System.Collections.Generic;

namespace Selteno.Data
{
    public class Person
    {
        public Person()
        {
            // Collections
            this.Cards = new HashSet<Card>();
            this.PersonInGroups = new HashSet<PersonInGroup>();
        }

        public long PersonID { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string DisplayName { get; set; }
        public string Email { get; set; }

        public virtual ICollection<Card> Cards { get; set; }
        public virtual ICollection<PersonInGroup> PersonInGroups { get; set; }
        
        // Custom methods
        public string FullName
        {
            // Concatenation treats null as empty, so LastName "Nowak" with a null FirstName gives
            // "Nowak " and Trim returns "Nowak"; both null gives an empty string.
            get { return (LastName + " " + FirstName).Trim(); }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
            }
        }
        
        // Not mapped fields
        public long NewPersonGroupId { get; set; }
        public string NewPersonGroupName { get; set; }
    }
    
    public class PersonGroup
    {
        /// <summary>
        /// Starts empty, so a new group can take members before it is saved.
        /// </summary>
        public PersonGroup()
        {
            this.PersonInGroups = new HashSet<PersonInGroup>();
        }
        
        public long PersonGroupID { get; set; }
        public string PersonGroupName { get; set; }
    
        public virtual ICollection<PersonInGroup> PersonInGroups { get; set; }
    }

    /// <summary>
    /// Join entity with one row per membership, carrying both foreign keys and both navigations.
    /// </summary>
    public class PersonInGroup
    {
        public long PersonInGroupID { get; set; }
        public long PersonGroupID { get; set; }
        public long PersonID { get; set; }
    
        public virtual Person Person { get; set; }
        public virtual PersonGroup PersonGroup { get; set; }
    }
}
