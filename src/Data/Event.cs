/*
 * Flat record of one reader event that stores the card code, person name and reader name as text
 * rather than as links to Card, Person or Reader entities, plus nullable masks and flags.
 * EventTypeName turns the numeric EventType into a display name through the EventUtil enum and its
 * dictionary.
 */
using System;
using Selteno.Util;

namespace Selteno.Data
{
    public class Event
    {
        // General
        public long EventID { get; set; }
        public string CodeValue { get; set; }
        public string PersonName { get; set; }
        public DateTime? EventDateTime { get; set; }
        
        // Reader
        public string ReaderProcessorID { get; set; }
        public string ReaderName { get; set; }
            
        // Event masks
        public long? IoEventMask { get; set; }
        public long? IoStateMask { get; set; }
        public long? CodeStateMask { get; set; }
        
        // Assigned fields
        public long? EventType { get; set; }
        public long? LastCodeID { get; set; }
        public bool? IsAdded { get; set; }
        public bool? IsModified { get; set; }

        // Custom methods
        public string EventTypeName { get
            {
                // EventType is a nullable long, so each case casts the enum value; null or any
                // value other than Entry or Exit falls to default and yields the Any name.
                switch (EventType)
                {
                    case (long)EventUtil.EventType.Entry:
                        return EventUtil.EventTypeDict[EventUtil.EventType.Entry];
                    case (long)EventUtil.EventType.Exit:
                        return EventUtil.EventTypeDict[EventUtil.EventType.Exit];
                    default:
                        return EventUtil.EventTypeDict[EventUtil.EventType.Any];
                }
            }
        }
    }
}
