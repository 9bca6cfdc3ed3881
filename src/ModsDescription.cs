/*
 * Read-only wrapper around a modifier description string; a default instance holds null.
 */
namespace Rentetor.MetalSlug.Characteristics
{
    public struct ModsDescription
    {
        public string Description { get; private set; }

        public ModsDescription(string text)
        {
            Description = text;
        }
    }
}
