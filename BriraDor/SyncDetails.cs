/*
 * A row pairing a table name with its last sync date, keyed by Id.
 */
namespace BriraDor
{
    public class SyncDetails
    {
        public int Id { get; set; }
        public string TableName { get; set; }
        public System.DateTime LastSyncDate { get; set; }
    }
}
