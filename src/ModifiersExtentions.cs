/*
 * Helpers for Modifiers. Pool copies a set or a list into a pooled instance that the caller must
 * free, and IsNullOrEmpty and Clear accept a null set.
 */
using System.Collections.Generic;
using Rentetor.Tools.Extensions;

namespace Rentetor.MetalSlug.Characteristics
{
    public static class ModifiersExtentions
    {
        public static Modifiers Pool(this Modifiers modifiers)
        {
            // The pooled copy holds the same modifier objects; only the list entries are copied.
            var pooled = Modifiers.Pool();
            pooled.Add(modifiers);
            return pooled;
        }

        public static Modifiers Pool(this List<CharacteristicModifier> modifiers)
        {
            var pooled = Modifiers.Pool();
            foreach (var mod in modifiers)
                pooled.Add(mod);
            return pooled;
        }

        public static bool IsNullOrEmpty(this Modifiers modifiers)
        {
            if (modifiers == null)
                return true;

            // This goes through the properties, so on a non-null set it creates any missing lists.
            return modifiers.Mods.IsNullOrEmpty() && modifiers.RuntimeMods.IsNullOrEmpty();
        }

        public static void Clear(this Modifiers modifiers)
        {
            if (modifiers != null)
            {
                modifiers.Mods.Clear();
                modifiers.RuntimeMods.Clear();
            }
        }
    }
}
