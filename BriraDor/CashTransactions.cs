/*
 * One cash amount with description, time and user, belonging to a settlement through
 * CashSettlementId; the class places no sign rule on Amount.
 */
namespace BriraDor
{
    public class CashTransactions
    {
        public int CashTransactionId { get; set; }
        public int CashSettlementId { get; set; }
        public decimal Amount { get; set; }
        public string Description { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int UserId { get; set; }

        public virtual Users Users { get; set; }
    }
}
