/*
 * Keyed by TileId, set in BriraDorContext. FolderId is a plain column.
 */
namespace BriraDor
{
    public class Tiles
    {
        public int TileId { get; set; }
        public int FolderId { get; set; }
    }
}
