namespace Selteno.Data
{
    /// <summary>
    /// A row of the access lists: a card, its person, a reader and whether the card opens it.
    /// </summary>
    public class AccessedCard
    {
        public long CardId { get; set; }
        public string CodeValue { get; set; }
        public long PersonId { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string DisplayName { get; set; }
        public string ReaderName { get; set; }
        public bool InReader { get; set; }
    }
}
