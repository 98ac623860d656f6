using BriraDor;
using System;
using UpdaterInstaller.Common;

namespace UpdaterInstaller.Models
{
    /// <summary>
    /// Opens the point-of-sale database; an empty connection string means the main database.
    /// </summary>
    public class DatabaseAccess : IDisposable
    {
        public DatabaseAccess(string connectionString)
        {
            PTDB = new BriraDorContext(string.IsNullOrEmpty(connectionString) ? SqlHelper.GetConnectionString("ProTouch") : connectionString);
        }

        public BriraDorContext PTDB { get; }

        public void Dispose()
        {
            PTDB.Dispose();
        }
    }
}
