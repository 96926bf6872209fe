namespace Selteno.Util
{
    /// <summary>
    /// A row of the main window's card list: the card, its person and the chosen group.
    /// </summary>
    public class GroupedCard
    {
        public long CardId { get; set; }
        public string CodeValue { get; set; }
        public long PersonId { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string DisplayName { get; set; }
        public long? PersonGroupId { get; set; }
        public string PersonGroupName { get; set; }
    }
}
