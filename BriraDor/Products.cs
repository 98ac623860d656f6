/*
 * Describes one product: its identity and codes, category and VAT links, dine-in and takeaway
 * prices, stock, weight and unit fields, display and printing flags, and references from the many
 * tables that point at a product. The constructor sets all sixteen collection properties to empty
 * HashSets, so callers can add to them without a null check. The single references, such as
 * Brands, Categories, VatRate and ProductUnit, start null. The class holds data only and computes
 * nothing from its fields.
 */
using System;
using System.Collections.Generic;

namespace BriraDor
{
    public partial class Products
    {
        /// <summary>
        /// A HashSet compares items by reference unless they override equality, so adding the same
        /// object twice keeps one copy, while two distinct objects for the same row are both kept.
        /// </summary>
        public Products()
        {
            this.CampaignDiscountDetails = new HashSet<CampaignDiscountDetails>();
            this.ComboProducts = new HashSet<ComboProducts>();
            this.ConnectedProductsDetails = new HashSet<ConnectedProductsDetails>();
            this.ConnectedProductsDetails1 = new HashSet<ConnectedProductsDetails>();
            this.OrderDetails = new HashSet<OrderDetails>();
            this.PriceRuleDetails = new HashSet<PriceRuleDetails>();
            this.ProductPrinters = new HashSet<ProductPrinters>();
            this.ProductStock = new HashSet<ProductStock>();
            this.ProductSuppliers = new HashSet<ProductSuppliers>();
            this.ProductVariants = new HashSet<ProductVariants>();
            this.TempTileProducts = new HashSet<TempTileProducts>();
            this.TileProducts = new HashSet<TileProducts>();
            this.CategoryWiseProductSales = new HashSet<CategoryWiseProductSales>();
            this.CouponProductDetails = new HashSet<CouponProductDetails>();
            this.CondimentGroupOptions = new HashSet<CondimentGroupOptions>();
            this.CondimentGroupsProducts = new HashSet<CondimentGroupsProducts>();
        }

        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public string Barcode { get; set; }
        public string ProductNumber { get; set; }
        public int CategoryId { get; set; }
        public int VatRateId { get; set; }
        /// <summary>
        /// Both prices are stored, and nothing here derives one from the other or from VatRate.
        /// Setting PriceExclVat to 100, for example, leaves PriceInclVat unchanged.
        /// </summary>
        public decimal PriceExclVat { get; set; }
        public decimal PriceInclVat { get; set; }
        public Nullable<decimal> PurchasePrice { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// IsTakeAway is a plain flag, and the takeaway price and VAT fields can be null whatever
        /// it holds, so readers need a fallback.
        /// </summary>
        public bool IsTakeAway { get; set; }
        public Nullable<decimal> TakeAwayPriceExclVat { get; set; }
        public Nullable<decimal> TakeAwayPriceInclVat { get; set; }
        public Nullable<int> TakeAwayVatRateId { get; set; }
        public bool HasVariant { get; set; }
        public Nullable<int> BrandId { get; set; }
        public bool StockControl { get; set; }
        public Nullable<int> ProductUnitId { get; set; }
        public Nullable<int> WeightUnitId { get; set; }
        /// <summary>
        /// Weight and Tara are float?, so they carry binary rounding (0.1 is not exact), unlike the
        /// decimal prices.
        /// </summary>
        public Nullable<float> Weight { get; set; }
        public string ProductImage { get; set; }
        public bool ShowOnWeb { get; set; }
        /// <summary>
        /// ParentId is a long? while ProductId is an int, so comparing them widens ProductId to
        /// long.
        /// </summary>
        public Nullable<long> ParentId { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsCombo { get; set; }
        public bool PrintOnBong { get; set; }
        public bool ChildProductsOnReceipt { get; set; }
        public bool RequireWeight { get; set; }
        public bool IsInvoiceFeeProduct { get; set; }
        public Nullable<float> Tara { get; set; }
        public bool IsOpenPrice { get; set; }
        public bool IsHasExtra { get; set; }
        public string SupplierProductNumber { get; set; }
        public bool IsSeparateTakeaway { get; set; }
        public bool IsHasAttributes { get; set; }

        public virtual Brands Brands { get; set; }
        public virtual ICollection<CampaignDiscountDetails> CampaignDiscountDetails { get; set; }
        public virtual ICollection<ComboProducts> ComboProducts { get; set; }
        /// <summary>
        /// Two collections of ConnectedProductsDetails, so that class refers to Products in two
        /// ways. This class does not say which collection holds which side.
        /// </summary>
        public virtual ICollection<ConnectedProductsDetails> ConnectedProductsDetails { get; set; }
        public virtual ICollection<ConnectedProductsDetails> ConnectedProductsDetails1 { get; set; }
        public virtual ICollection<OrderDetails> OrderDetails { get; set; }
        public virtual ICollection<PriceRuleDetails> PriceRuleDetails { get; set; }
        public virtual ICollection<ProductPrinters> ProductPrinters { get; set; }
        public virtual ProductUnit ProductUnit { get; set; }
        public virtual VatRate VatRate { get; set; }
        /// <summary>
        /// VatRate1 and ProductUnit1 are second links to the same tables: the takeaway VAT
        /// (TakeAwayVatRateId) and the weight unit (WeightUnitId).
        /// </summary>
        public virtual VatRate VatRate1 { get; set; }
        /// <summary>
        /// A single reference, so a product holds at most one ProductSoldDetails object.
        /// </summary>
        public virtual ProductSoldDetails ProductSoldDetails { get; set; }
        public virtual ICollection<ProductStock> ProductStock { get; set; }
        public virtual ICollection<ProductSuppliers> ProductSuppliers { get; set; }
        public virtual ICollection<ProductVariants> ProductVariants { get; set; }
        public virtual ProductUnit ProductUnit1 { get; set; }
        public virtual ICollection<TempTileProducts> TempTileProducts { get; set; }
        public virtual ICollection<TileProducts> TileProducts { get; set; }
        public virtual ICollection<CategoryWiseProductSales> CategoryWiseProductSales { get; set; }
        public virtual Categories Categories { get; set; }
        public virtual ICollection<CouponProductDetails> CouponProductDetails { get; set; }
        public virtual ICollection<CondimentGroupOptions> CondimentGroupOptions { get; set; }
        public virtual ICollection<CondimentGroupsProducts> CondimentGroupsProducts { get; set; }
    }
}
