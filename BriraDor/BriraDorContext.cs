/*
 * Maps an existing SQL Server database for Entity Framework 6. The static constructor runs once,
 * before the first context is built. OnModelCreating builds the model, which EF caches per context
 * type, in three steps. It registers every public top-level class of the BriraDor namespace as an
 * entity. It then names keys that EF's conventions would miss. Last, it pairs the navigations
 * where one entity refers twice to the same table. Callers such as DatabaseAccess pass the
 * connection string in.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Linq;

namespace BriraDor
{
    /// <summary>
    /// The point-of-sale database (SQL Server), mapped in code. The database already exists, so no
    /// initializer runs; tables are named as the classes.
    /// </summary>
    public class BriraDorContext : DbContext
    {
        static BriraDorContext()
        {
            // Null means EF never creates the database and never checks it against the model, so
            // schema changes are made in the database itself.
            Database.SetInitializer<BriraDorContext>(null);
        }

        /// <summary>
        /// Takes either a full connection string or a connection string name from the config file,
        /// as DbContext does.
        /// </summary>
        public BriraDorContext(string connectionString) : base(connectionString)
        {
        }

        /// <summary>
        /// Only these four sets are properties. The other registered classes are reached with
        /// Set&lt;T&gt;().
        /// </summary>
        public virtual DbSet<AppVersionInfo> AppVersionInfo { get; set; }
        public virtual DbSet<ApiDetails> ApiDetails { get; set; }
        public virtual DbSet<PosDetails> PosDetails { get; set; }
        public virtual DbSet<SyncDetails> SyncDetails { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this, each class would map to a pluralized table name instead of its own
            // name.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();

            // Every class of this namespace is a table, also those that no navigation reaches.
            foreach (var type in typeof(BriraDorContext).Assembly.GetTypes()
                         .Where(t => t.IsClass && t.IsPublic && t.Namespace == "BriraDor" && t != typeof(BriraDorContext)))
            {
                // Registers the type as an entity even when no DbSet or navigation refers to it.
                modelBuilder.RegisterEntityType(type);
            }

            // Keys that are neither Id nor <Class>Id.
            modelBuilder.Entity<Brands>().HasKey(x => x.BrandId);
            // For example, the convention looks for Id or CardProvidersId on CardProviders, so
            // CardProviderId has to be named here.
            modelBuilder.Entity<CardProviders>().HasKey(x => x.CardProviderId);
            modelBuilder.Entity<CashRegisterCounters>().HasKey(x => x.CashRegisterCounterId);
            modelBuilder.Entity<CashTransactions>().HasKey(x => x.CashTransactionId);
            modelBuilder.Entity<Categories>().HasKey(x => x.CategoryId);
            modelBuilder.Entity<ComboProducts>().HasKey(x => x.ComboProductId);
            modelBuilder.Entity<CreditNotes>().HasKey(x => x.CreditNoteId);
            modelBuilder.Entity<CustomObjectShapes>().HasKey(x => x.CustomObjectShapeId);
            modelBuilder.Entity<CustomerGroups>().HasKey(x => x.CustomerGroupId);
            modelBuilder.Entity<CustomerVoucherCodes>().HasKey(x => x.CustomerVoucherCodeId);
            modelBuilder.Entity<Customers>().HasKey(x => x.CustomerId);
            modelBuilder.Entity<DepartmentDetails>().HasKey(x => x.DepartmentId);
            modelBuilder.Entity<Folders>().HasKey(x => x.FolderId);
            modelBuilder.Entity<GiftCards>().HasKey(x => x.GiftCardId);
            modelBuilder.Entity<Groups>().HasKey(x => x.GroupId);
            modelBuilder.Entity<HoldOrders>().HasKey(x => x.HoldOrderId);
            modelBuilder.Entity<JournalBasicTypes>().HasKey(x => x.BasicTypeId);
            modelBuilder.Entity<JournalEventCodes>().HasKey(x => x.EventCodeId);
            modelBuilder.Entity<Orders>().HasKey(x => x.OrderId);
            modelBuilder.Entity<ParkedOrders>().HasKey(x => x.ParkedOrderId);
            modelBuilder.Entity<PaymentTypes>().HasKey(x => x.PaymentTypeId);
            modelBuilder.Entity<Payments>().HasKey(x => x.PaymentId);
            modelBuilder.Entity<Permissions>().HasKey(x => x.PermissionId);
            modelBuilder.Entity<PosDetails>().HasKey(x => x.PosId);
            modelBuilder.Entity<PosModules>().HasKey(x => x.ModuleId);
            modelBuilder.Entity<PriceRules>().HasKey(x => x.PriceRuleId);
            modelBuilder.Entity<Printers>().HasKey(x => x.PrinterId);
            modelBuilder.Entity<ProductKitchenPrinters>().HasKey(x => x.ProductKitchenPrinterId);
            modelBuilder.Entity<ProductPrinters>().HasKey(x => x.ProductPrinterId);
            // ProductSoldDetails shares its key with Products; see the one-to-zero-or-one mapping
            // at the end of this method.
            modelBuilder.Entity<ProductSoldDetails>().HasKey(x => x.ProductId);
            modelBuilder.Entity<ProductSuppliers>().HasKey(x => x.ProductSupplierId);
            modelBuilder.Entity<ProductVariants>().HasKey(x => x.ProductVariantId);
            modelBuilder.Entity<Products>().HasKey(x => x.ProductId);
            modelBuilder.Entity<Suppliers>().HasKey(x => x.SupplierId);
            modelBuilder.Entity<Tiles>().HasKey(x => x.TileId);
            modelBuilder.Entity<UserGroups>().HasKey(x => x.UserGroupId);
            modelBuilder.Entity<Users>().HasKey(x => x.UserId);
            modelBuilder.Entity<VariantGroupValues>().HasKey(x => x.VariantValueId);
            modelBuilder.Entity<VariantGroups>().HasKey(x => x.VariantGroupId);
            modelBuilder.Entity<ZReportCounters>().HasKey(x => x.ZReportCounterId);

            // Two links to one table, which EF cannot pair by itself.
            modelBuilder.Entity<Products>().HasRequired(x => x.VatRate).WithMany(x => x.Products).HasForeignKey(x => x.VatRateId);
            // VatRate.Products collects the products by VatRateId, while VatRate.Products1
            // collects them by TakeAwayVatRateId through VatRate1.
            modelBuilder.Entity<Products>().HasOptional(x => x.VatRate1).WithMany(x => x.Products1).HasForeignKey(x => x.TakeAwayVatRateId);
            modelBuilder.Entity<Products>().HasOptional(x => x.ProductUnit).WithMany(x => x.Products).HasForeignKey(x => x.ProductUnitId);
            // ProductUnit1 is the weight unit, so ProductUnit.Products1 lists the products by
            // WeightUnitId.
            modelBuilder.Entity<Products>().HasOptional(x => x.ProductUnit1).WithMany(x => x.Products1).HasForeignKey(x => x.WeightUnitId);
            modelBuilder.Entity<ConnectedProductsDetails>().HasRequired(x => x.Products).WithMany(x => x.ConnectedProductsDetails).HasForeignKey(x => x.ProductId);
            // Both ProductId and ConnectedProductId are required and point at Products, so each
            // row links two product rows.
            modelBuilder.Entity<ConnectedProductsDetails>().HasRequired(x => x.Products1).WithMany(x => x.ConnectedProductsDetails1).HasForeignKey(x => x.ConnectedProductId);
            // A product has at most one ProductSoldDetails row. That row's key, ProductId, is also
            // its reference to Products, which is why its key was set to ProductId above.
            modelBuilder.Entity<ProductSoldDetails>().HasRequired(x => x.Products).WithOptional(x => x.ProductSoldDetails);
        }
    }
}
