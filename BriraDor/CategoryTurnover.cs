/*
 * One report row summing turnover, VAT, product count and transaction count for a category within
 * a settlement, with the category name stored next to its id.
 */
using System;

namespace BriraDor
{
    public class CategoryTurnover
    {
        public int CategoryTurnoverId { get; set; }
        public int CashSettlementId { get; set; }
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        /// <summary>
        /// A double here, while CampaignDiscountDetails uses decimal for its percent, so mixing
        /// them needs an explicit conversion.
        /// </summary>
        public Nullable<double> VatRatePercent { get; set; }
        public Nullable<decimal> Turnover { get; set; }
        public Nullable<decimal> Vat { get; set; }
        public Nullable<int> TotalProducts { get; set; }
        public Nullable<int> NumberOfTransactions { get; set; }

        public virtual CashSettlement CashSettlement { get; set; }
        public virtual Categories Categories { get; set; }
    }
}
