/*
 * A table row keyed by SupplierId, which BriraDorContext names explicitly.
 */
namespace BriraDor
{
    public class Suppliers
    {
        public int SupplierId { get; set; }
    }
}
