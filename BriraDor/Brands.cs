/*
 * Maps a table row, keyed by BrandId as configured in BriraDorContext.
 */
namespace BriraDor
{
    public class Brands
    {
        public int BrandId { get; set; }
    }
}
