/*
 * A POS module with a name, a key, and active and deleted flags.
 */
namespace BriraDor
{
    public class PosModules
    {
        public int ModuleId { get; set; }
        public string ModuleName { get; set; }
        public string ModuleKey { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
    }
}
