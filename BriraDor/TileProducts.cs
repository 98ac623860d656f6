/*
 * A table row holding ProductId, keyed by Id through EF convention.
 */
namespace BriraDor
{
    public class TileProducts
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
    }
}
