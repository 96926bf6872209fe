/*
 * Inserts test rows into whichever database Program.SeltenoConnString names, which
 * TestEnv.NewDatabase sets, so seeding must follow that call. Each method opens its own context,
 * saves at once and disposes it; returned entities carry the keys the save assigned, which Access
 * and Group then read.
 */
using System.Linq;
using Selteno.Data;

namespace Selteno.Tests
{
    /// <summary>
    /// Rows put into the test database through the program's own context.
    /// </summary>
    public static class Seed
    {
        public static Card Card(string code, string lastName, string firstName = "", string email = "")
        {
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
            {
                var person = new Person { LastName = lastName, FirstName = firstName, DisplayName = lastName, Email = email };
                // The person is attached through the navigation property, so one SaveChanges
                // inserts both rows and fills card.PersonID for Group.
                var card = new Card { CodeValue = code, Person = person };
                context.Cards.Add(card);
                context.SaveChanges();
                return card;
            }
        }

        public static Reader Reader(string name, string processorId = "", string master1 = "0000000000")
        {
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
            {
                // Only the name, processor id and first master card vary; the other card fields
                // and the localization get fixed values.
                var reader = new Reader { ReaderName = name, ProcessorID = processorId, MasterCard1 = master1, MasterCard2 = "0000000000", SpecialCard = "0000000000", ReaderLocalization = 0, Password = "" };
                context.Readers.Add(reader);
                context.SaveChanges();
                return reader;
            }
        }

        public static void Access(Card card, Reader reader)
        {
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
            {
                // Only the keys are copied, so the card and reader must already be saved.
                context.CardInReaders.Add(new CardInReader { CardID = card.CardID, ReaderID = reader.ReaderID });
                context.SaveChanges();
            }
        }

        public static PersonGroup Group(string name, params Card[] members)
        {
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
            {
                var group = new PersonGroup { PersonGroupName = name };
                // An empty members array gives a group with no links; each link is keyed by the
                // card's person.
                foreach (var card in members)
                    group.PersonInGroups.Add(new PersonInGroup { PersonID = card.PersonID });
                context.PersonGroups.Add(group);
                context.SaveChanges();
                return group;
            }
        }

        /// <summary>
        /// ToArray runs the query before the context is disposed.
        /// </summary>
        public static T[] All<T>() where T : class
        {
            using (var context = new SeltenoEntities(Program.SeltenoConnString))
                return context.Set<T>().ToArray();
        }
    }
}
