/*
 * One image entry of a DualScreen, linked to its parent both by DualScreenId and by the DualScreen
 * reference.
 */
namespace BriraDor
{
    public class DualScreenDetails
    {
        public int Id { get; set; }
        public int DualScreenId { get; set; }
        public string ScreenImage { get; set; }
        public int InSection { get; set; }
        public int SortOrder { get; set; }
    
        public virtual DualScreen DualScreen { get; set; }
    }
}
