/*
 * A table row holding ProductId, keyed by Id through EF convention.
 */
namespace BriraDor
{
    public class TempTileProducts
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
    }
}
