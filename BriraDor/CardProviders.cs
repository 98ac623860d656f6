/*
 * Per-settlement tally of one card provider: its name, the number of transactions and their summed
 * amount.
 */
namespace BriraDor
{
    public class CardProviders
    {
        public int CardProviderId { get; set; }
        public int CashSettlementId { get; set; }
        public string CardProviderName { get; set; }
        public int NumberOfTransactions { get; set; }
        public decimal Amount { get; set; }
    }
}
