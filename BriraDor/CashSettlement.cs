/*
 * Stores one cash settlement for a point of sale and user: opening and counted cash, differences,
 * withdrawals, turnover and VAT sums, tips, issued gift cards and credit notes, and a Z-report
 * flag. It also carries sync bookkeeping with a server id, a failed attempt count, a success flag
 * and dates. Per-category turnover and per-product sales rows hang off it as two child
 * collections, each linked back through CashSettlementId.
 */
using System;
using System.Collections.Generic;

namespace BriraDor
{
    public class CashSettlement
    {
        /// <summary>
        /// Both child sets start empty so a new settlement can collect rows without a null check;
        /// CategoryTurnover and CategoryWiseProductSales override no Equals, so the sets compare
        /// entries by reference.
        /// </summary>
        public CashSettlement()
        {
            this.CategoryTurnover = new HashSet<CategoryTurnover>();
            this.CategoryWiseProductSales = new HashSet<CategoryWiseProductSales>();
        }

        public int CashSettlementId { get; set; }
        /// <summary>
        /// Nullable and separate from the local key CashSettlementId, so a settlement row can exist
        /// with no server id yet.
        /// </summary>
        public Nullable<int> ServerCashSettlementId { get; set; }
        public Nullable<int> CashSettlementNumber { get; set; }
        public Nullable<decimal> OpeningBalance { get; set; }
        public Nullable<decimal> CalculatedCashBalance { get; set; }
        public Nullable<decimal> CountedCash { get; set; }
        public Nullable<decimal> DifferenceInCashBalance { get; set; }
        public Nullable<decimal> NightSafeCash { get; set; }
        public Nullable<decimal> CashWithdraw { get; set; }
        public Nullable<decimal> RemainingCash { get; set; }
        public Nullable<decimal> IssuedGiftCards { get; set; }
        public Nullable<decimal> IssuedCreditNotes { get; set; }
        public Nullable<int> IssuedGiftCardsTransactions { get; set; }
        public Nullable<int> IssuedCreditNotesTransactions { get; set; }
        /// <summary>
        /// Sign date and time are stored apart, as a nullable DateTime and a nullable TimeSpan;
        /// combining them means checking both for null, and a TimeSpan is not limited to one day.
        /// </summary>
        public Nullable<System.DateTime> SignDate { get; set; }
        public Nullable<System.TimeSpan> SignTime { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime CashSettlementDate { get; set; }
        public string Comments { get; set; }
        public int PosId { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public Nullable<decimal> TotalRoundOff { get; set; }
        public string TerminalResponse { get; set; }
        public Nullable<decimal> SumTurnover { get; set; }
        public Nullable<decimal> SumVat { get; set; }
        public Nullable<decimal> SumReturnTurnover { get; set; }
        public Nullable<decimal> SumReturnVat { get; set; }
        public Nullable<decimal> SumTerminal { get; set; }
        public bool IsZReport { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        /// <summary>
        /// A nullable byte, so the count holds at most 255.
        /// </summary>
        public Nullable<byte> FailSyncAttemptCount { get; set; }
        public bool IsSyncSuccess { get; set; }
        public Nullable<System.DateTime> SyncAttemptDate { get; set; }
        public Nullable<System.DateTime> ServerDateTime { get; set; }
        public Nullable<decimal> SumTerminalManual { get; set; }
        public Nullable<decimal> TipsCashManual { get; set; }
        public Nullable<decimal> TipsManualTerminalManual { get; set; }
        public Nullable<decimal> TipsIntegratedTerminalManual { get; set; }
        public Nullable<decimal> GrandTotalSales { get; set; }
        public Nullable<decimal> GrandTotalReturns { get; set; }
        public Nullable<decimal> GrandTotalNet { get; set; }
        public Nullable<decimal> SumNetTurnover { get; set; }
        public Nullable<decimal> SumNetVat { get; set; }
        public Nullable<decimal> TotalCashWithdrawTransactionsAmount { get; set; }
        public Nullable<int> TotalCashWithdrawTransactionsCount { get; set; }
        public Nullable<decimal> TotalCashDepositTransactionsAmount { get; set; }
        public Nullable<int> TotalCashDepositTransactionsCount { get; set; }
        public Nullable<decimal> PrefillVouchersValue { get; set; }
        public Nullable<int> PrefillVouchersTransactions { get; set; }
        public string LinkedOrders { get; set; }
        public Nullable<decimal> TipsVippsIntegrated { get; set; }
        public bool IsReconciliationFromMultipayment { get; set; }

        /// <summary>
        /// PosDetails and Users are navigation properties pairing with PosId and UserId; being
        /// virtual, a subclass may override them.
        /// </summary>
        public virtual PosDetails PosDetails { get; set; }
        public virtual Users Users { get; set; }
        public virtual ICollection<CategoryTurnover> CategoryTurnover { get; set; }
        public virtual ICollection<CategoryWiseProductSales> CategoryWiseProductSales { get; set; }
    }
}
