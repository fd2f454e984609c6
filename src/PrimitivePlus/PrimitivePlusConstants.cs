/*
 * Holds folder path strings for PrimitivePlus assets; the material and mesh entries are bare
 * subfolder names ending in a slash.
 */
namespace PrimitivePlus{
    public static class PrimitivePlusConstants{
        public const string PRIMITIVE_PLUS_RESOURCES = "Assets/PrimitivePlus/Resources/";
        public const string PRIMITIVE_PLUS_MATERIALS = "Materials/";
        public const string PRIMITIVE_PLUS_MESHES = "Meshes/";
    }
}
