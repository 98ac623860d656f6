using System.Configuration;
using System.Data.SqlClient;

namespace UpdaterInstaller.Common
{
    public static class SqlHelper
    {
        /// <summary>
        /// The main database's connection string from App.config, pointed at the named database.
        /// </summary>
        public static string GetConnectionString(string databaseName)
        {
            var builder = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["MainDatabase"].ConnectionString)
            {
                InitialCatalog = databaseName
            };
            return builder.ConnectionString;
        }
    }
}
