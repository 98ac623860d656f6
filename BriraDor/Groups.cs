/*
 * A named, colored group with a byte grid position and a flag that marks whether it starts
 * selected.
 */
namespace BriraDor
{
    public class Groups
    {
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public byte GroupX { get; set; }
        public byte GroupY { get; set; }
        public string GroupColor { get; set; }
        public bool IsDefaultSelected { get; set; }
    }
}
