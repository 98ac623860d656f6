/*
 * A row keyed by Id; the byte PaymentTypeId maps to a tinyint column.
 */
namespace BriraDor
{
    public class QuickPaymentTypes
    {
        public int Id { get; set; }
        public byte PaymentTypeId { get; set; }
    }
}
