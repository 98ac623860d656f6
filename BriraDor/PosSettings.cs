/*
 * Holds the settings of one point of sale as plain get/set properties: receipt and printer text,
 * payment terminals, customer display, tips, restricted mode, tile font sizes and sync
 * bookkeeping, plus a PosDetails reference. The class has no logic, so callers read and write
 * every value directly and no property checks or updates another. On a new instance the bool, int
 * and DateTime properties hold false, 0 and DateTime.MinValue, while strings and Nullable values
 * hold null until set, so readers must handle null.
 */
using System;

namespace BriraDor
{
    public partial class PosSettings
    {
        /// <summary>
        /// A short, so ids above 32767 do not fit.
        /// </summary>
        public short PosSettingsId { get; set; }
        /// <summary>
        /// PosId and the PosDetails reference are separate members, and setting one does not update
        /// the other, so the caller must keep both in step.
        /// </summary>
        public int PosId { get; set; }
        public string ReceiptAction { get; set; }
        public string ReceiptLogo { get; set; }
        public bool UseCustomerDisplay { get; set; }
        public string CustomerDisplayLine1 { get; set; }
        public string CustomerDisplayLine2 { get; set; }
        public bool AskPinNumber { get; set; }
        public bool IsAllowAddCustomer { get; set; }
        public string ReceiptBottomText { get; set; }
        public string TerminalOperator { get; set; }
        public string PointConnectionType { get; set; }
        public string PointConnectionValue { get; set; }
        /// <summary>
        /// Nullable, so null (no level set) is distinct from 0.
        /// </summary>
        public Nullable<int> PointLogLevel { get; set; }
        public string CustomerDisplayModel { get; set; }
        public string CustomerDisplayComPort { get; set; }
        /// <summary>
        /// CreatedDateTime and CreatedBy are not nullable and read DateTime.MinValue and 0 until
        /// set, while the Updated pair can stay null.
        /// </summary>
        public System.DateTime CreatedDateTime { get; set; }
        public int CreatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDateTime { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        /// <summary>
        /// A byte?, so counts run from 0 to 255. Applying ++ to 255 in an unchecked context wraps
        /// to 0, and ++ on null stays null.
        /// </summary>
        public Nullable<byte> FailSyncAttemptCount { get; set; }
        /// <summary>
        /// Nothing here resets FailSyncAttemptCount when IsSyncSuccess becomes true.
        /// </summary>
        public bool IsSyncSuccess { get; set; }
        public Nullable<System.DateTime> SyncAttemptDate { get; set; }
        public Nullable<System.DateTime> ServerDateTime { get; set; }
        /// <summary>
        /// Kitchen printer addresses sit in five numbered string slots, here and in
        /// KitchenPrinterIp2 to 5, and are named in KitchenPrinterName1 to 5. An address and a name
        /// belong together only by their shared number, and a sixth printer would need new
        /// properties.
        /// </summary>
        public string KitchenPrinterIp1 { get; set; }
        public string GiftCardBottomText { get; set; }
        public string CreditNotesBottomText { get; set; }
        public bool IsAllowChangePrice { get; set; }
        public bool IsDisplayCostPrice { get; set; }
        public string LogoOption { get; set; }
        public string AppVersion { get; set; }
        public bool IsInvoicePayment { get; set; }
        public string KitchenPrinterIp2 { get; set; }
        public string KitchenPrinterIp3 { get; set; }
        public string KitchenPrinterIp4 { get; set; }
        public string KitchenPrinterIp5 { get; set; }
        /// <summary>
        /// These are separate bools, so IsIntegratedTerminal and IsManualTerminal can both be true,
        /// and code reading them must decide which wins.
        /// </summary>
        public bool IsIntegratedTerminal { get; set; }
        public bool IsManualTerminal { get; set; }
        public bool IsIntegratedDrawer { get; set; }
        public string ReceiptPrinterIp { get; set; }
        /// <summary>
        /// Held as a string, so a caller must parse it before use; a non-numeric value is not
        /// rejected here.
        /// </summary>
        public string ReceiptPrinterPort { get; set; }
        public bool WeightMachineAvailable { get; set; }
        public string WeightMachineComPort { get; set; }
        public bool UseOsk { get; set; }
        public string CashDrawerName { get; set; }
        public string DrawerConnectionType { get; set; }
        public string QuickPayMethod { get; set; }
        public bool IsPrintNGo { get; set; }
        public string ByttelappBottomText { get; set; }
        public string ReceiptPrinter { get; set; }
        public bool IsBarcodeOnReceipt { get; set; }
        public string PosTheme { get; set; }
        public bool UsePayPointConnect { get; set; }
        public string KeyboardSettings { get; set; }
        public string CustomerDisplayNameForPP1453 { get; set; }
        /// <summary>
        /// StockSyncInterval, IdleTimeForAutoClearCart and IdleTimeForAutoLogOutUser are strings
        /// with no unit or format fixed by this class, so every reader must parse them the same
        /// way.
        /// </summary>
        public string StockSyncInterval { get; set; }
        public bool IncludeProductSalesInCashSettlement { get; set; }
        public string IdleTimeForAutoClearCart { get; set; }
        public bool IsAccumulateNumber { get; set; }
        /// <summary>
        /// The three tip flags are independent, so turning on cash tips leaves the terminal tip
        /// flags unchanged.
        /// </summary>
        public bool IsTipsCashEnabled { get; set; }
        public bool IsTipsManualTerminalEnabled { get; set; }
        public bool IsTipsIntegratedTerminalEnabled { get; set; }
        public string ProformaBottomText { get; set; }
        public string AutoPrintReceiptRule { get; set; }
        /// <summary>
        /// Multipayment terminals use ten fixed slots: a name and an IP for each number here, and
        /// serial numbers in MultipaymentTerminalSerialNumber1 to 10 below. The three values form
        /// one terminal only by their shared number, and an eleventh terminal would need three new
        /// properties.
        /// </summary>
        public string MultipaymentTerminalName1 { get; set; }
        public string MultipaymentTerminalIp1 { get; set; }
        public string MultipaymentTerminalName2 { get; set; }
        public string MultipaymentTerminalIp2 { get; set; }
        public string MultipaymentTerminalName3 { get; set; }
        public string MultipaymentTerminalIp3 { get; set; }
        public string MultipaymentTerminalName4 { get; set; }
        public string MultipaymentTerminalIp4 { get; set; }
        public string MultipaymentTerminalName5 { get; set; }
        public string MultipaymentTerminalIp5 { get; set; }
        public string MultipaymentTerminalName6 { get; set; }
        public string MultipaymentTerminalIp6 { get; set; }
        public string MultipaymentTerminalName7 { get; set; }
        public string MultipaymentTerminalIp7 { get; set; }
        public string MultipaymentTerminalName8 { get; set; }
        public string MultipaymentTerminalIp8 { get; set; }
        public string MultipaymentTerminalName9 { get; set; }
        public string MultipaymentTerminalIp9 { get; set; }
        public string MultipaymentTerminalName10 { get; set; }
        public string MultipaymentTerminalIp10 { get; set; }
        public string MultipaymentTerminalSerialNumber1 { get; set; }
        public string MultipaymentTerminalSerialNumber2 { get; set; }
        public string MultipaymentTerminalSerialNumber3 { get; set; }
        public string MultipaymentTerminalSerialNumber4 { get; set; }
        public string MultipaymentTerminalSerialNumber5 { get; set; }
        public string MultipaymentTerminalSerialNumber6 { get; set; }
        public string MultipaymentTerminalSerialNumber7 { get; set; }
        public string MultipaymentTerminalSerialNumber8 { get; set; }
        public string MultipaymentTerminalSerialNumber9 { get; set; }
        public string MultipaymentTerminalSerialNumber10 { get; set; }
        public int DelayKitchenPrinterSeconds { get; set; }
        public string LabelPrinter { get; set; }
        public bool IsProductCondiment { get; set; }
        public bool IsSimplerOrderNumber { get; set; }
        public string IdleTimeForAutoLogOutUser { get; set; }
        public bool IsHideDashboardButton { get; set; }
        public string TakeAwayButtonText { get; set; }
        public bool IsTipsVippsIntegratedEnabled { get; set; }
        public bool IsVippsIntegratedEnabled { get; set; }
        public int BaxiBaudRate { get; set; }
        public string SystemLanguage { get; set; }
        public bool IsLogOutUserAfterSaleSettingActive { get; set; }
        public bool IsCashPaymentButtonAvailable { get; set; }
        public bool IsCategoryOnProductTile { get; set; }
        public bool IsManualGiftcardNumbers { get; set; }
        public string ProductNumberOnReceipt { get; set; }
        public bool IsAlwaysSendEmailReceipt { get; set; }
        /// <summary>
        /// These three per-action switches are plain flags and do not depend on IsRestrictedMode
        /// here, so a reader must check both.
        /// </summary>
        public bool IsSelectCustomerAvailableRestrictedMode { get; set; }
        public bool IsAddGiftCardAvailableRestrictedMode { get; set; }
        public bool IsChangeTotalAvailableRestrictedMode { get; set; }
        public bool IsRestrictedMode { get; set; }
        /// <summary>
        /// All three tile font sizes are ints that hold 0 on a new instance until they are set.
        /// </summary>
        public int RegularTileFontSize { get; set; }
        public int DoubleWidthTileFontSize { get; set; }
        public int DoubleWidthHeightTileFontSize { get; set; }
        public bool AllowOnlyAdminReturn { get; set; }
        public bool IsAdyenPaymentLinkEnabled { get; set; }
        public bool IsBongTopMarginEnabled { get; set; }
        public bool IsDisableRequiredFieldsForCustomer { get; set; }
        public bool TakeawayIsDefautl { get; set; }
        public string KitchenPrinterName1 { get; set; }
        public string KitchenPrinterName2 { get; set; }
        public string KitchenPrinterName3 { get; set; }
        public string KitchenPrinterName4 { get; set; }
        public string KitchenPrinterName5 { get; set; }
        /// <summary>
        /// IsCustomLinkEnabled neither clears nor requires CustomLinkName and CustomLinkContent, so
        /// both keep their values while the flag is off.
        /// </summary>
        public bool IsCustomLinkEnabled { get; set; }
        public string CustomLinkName { get; set; }
        public string CustomLinkContent { get; set; }
        public bool IsShowProductCategoryOnBong { get; set; }

        /// <summary>
        /// Virtual, so a derived class can override it. It can be null when no PosDetails object
        /// has been assigned, even if PosId is set.
        /// </summary>
        public virtual PosDetails PosDetails { get; set; }
    }
}
