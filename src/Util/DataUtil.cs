/*
 * Builds an Entity Framework connection string for a given database file. A fixed template
 * supplies the model metadata and provider, and only the data source inside the provider
 * connection string is replaced with the caller's path.
 */
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using Selteno.Data;

namespace Selteno.Util
{
    public static class DataUtil
    {
        private const string SeltenoEntitiesConnectionString = "metadata=res://*/Data.SeltenoModel.csdl|res://*/Data.SeltenoModel.ssdl|res://*/Data.SeltenoModel.msl;provider=System.Data.SQLite.EF6;provider connection string='data source=D:\\test.sqlite';";

        public static EntityConnectionStringBuilder GetEntitiesConnection(string dbFilePath)
        {
            EntityConnectionStringBuilder entityConnectionStringBuilder = new EntityConnectionStringBuilder(SeltenoEntitiesConnectionString);
            // Parsing the template's provider string lets DataSource be replaced while every other
            // key in it carries over.
            SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder(entityConnectionStringBuilder.ProviderConnectionString)
            {
                DataSource = dbFilePath
            };
            // The foreign keys option is appended as plain text after the builder has rendered its
            // keys.
            entityConnectionStringBuilder.ProviderConnectionString = sqlConnectionStringBuilder + ";foreign keys=true";
            return entityConnectionStringBuilder;
        }
    }
}
