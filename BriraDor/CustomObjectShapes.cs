/*
 * Describes a custom floor object shape by code and name, with images for its available and parked
 * states, a table flag and active and deleted flags.
 */
namespace BriraDor
{
    public class CustomObjectShapes
    {
        public int CustomObjectShapeId { get; set; }
        public string CustomObjectShapeCode { get; set; }
        public string CustomObjectShapeName { get; set; }
        public string Comments { get; set; }
        public string CustomAvailableObjectShapeImageName { get; set; }
        public string CustomParkedObjectShapeImageName { get; set; }
        public bool CustomObjectIsTable { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
    }
}
