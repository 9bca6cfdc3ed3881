/*
 * Contract for adding or removing a whole Modifiers set at once; Modifiers implements it.
 */
namespace Rentetor.MetalSlug.Characteristics
{
    public interface IModifiers
    {
        void Add(Modifiers mods);
        void Remove(Modifiers mods);
    }
}
