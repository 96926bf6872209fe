/*
 * EF6 context exposing one DbSet per entity; the default constructor resolves the connection
 * string named SeltenoEntities from the application config, while the second overload accepts any
 * connection string.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;

namespace Selteno.Data
{
    public class SeltenoEntities : DbContext
    {
        public SeltenoEntities()
            : base("name=SeltenoEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // EF6 throws this whenever the model would be built by Code First, so the context
            // works only with model metadata supplied through the connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<Card> Cards { get; set; }
        public virtual DbSet<CardInReader> CardInReaders { get; set; }
        public virtual DbSet<Person> People { get; set; }
        public virtual DbSet<PersonGroup> PersonGroups { get; set; }
        public virtual DbSet<PersonInGroup> PersonInGroups { get; set; }
        public virtual DbSet<Reader> Readers { get; set; }
        public virtual DbSet<Event> Events { get; set; }
        public SeltenoEntities(string connectionString)
            : base(connectionString)
        {
        }
    }
}

namespace Selteno.Data
{
    internal class SeltenoModelExt
    {
        public SeltenoModelExt()
        {
        }
    }
}
