/*
 * A table row holding UserId, keyed by Id through EF convention.
 */
namespace BriraDor
{
    public class TempCashTransactions
    {
        public int Id { get; set; }
        public int UserId { get; set; }
    }
}
