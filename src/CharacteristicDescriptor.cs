/*
 * Turns a characteristic into a description that pairs the asset with its authored text, and
 * refuses a null characteristic.
 */
using System.Diagnostics.CodeAnalysis;
using Rentetor.Tools;
using Rentetor.Tools.Localization;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(
        fileName = "CharacteristicDescriptor",
        menuName = "MetalSlug/Characteristics/CharacteristicDescriptor")]
    public class CharacteristicDescriptor : ContextualizableDescriptor<Characteristic>
    {
        /// <summary>
        /// NotNullWhen lets nullable analysis treat description as non-null when this returns true.
        /// A null characteristic gives false with a null description, so callers must check the
        /// result.
        /// </summary>
        protected override bool TryGetValue(
            Characteristic contextualizable,
            [NotNullWhen(true)] out Description<Characteristic> description)
        {
            if (contextualizable == null)
            {
                description = null;
                return false;
            }
            description = new Description<Characteristic>(
                contextualizable, contextualizable.Description);
            return true;
        }
    }
}
