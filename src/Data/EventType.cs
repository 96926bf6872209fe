/*
 * Plain id and name pair for event types; its key is an int, while Event.EventType is a nullable
 * long, and no member here links the two.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Spatial;
using System.Security.Cryptography.X509Certificates;
using Selteno.Util;

namespace Selteno.Data
{
    public class EventType
    {
        public int EventTypeId { get; set; }
        public string EventTypeName { get; set; }
    }
}
