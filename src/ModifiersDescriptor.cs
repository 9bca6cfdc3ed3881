/*
 * Builds readable text for a Modifiers set. Each asset modifier becomes its characteristics,
 * rendered through the formatter, followed by its implementations, each part joined by its own
 * configurable separator. The caller's separator then joins the modifier texts.
 */
using Rentetor.Tools;
using Rentetor.Tools.Extensions;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(
        fileName = "ModifiersDescriptor",
        menuName = "MetalSlug/Characteristics/ModifiersDescriptor")]
    public class ModifiersDescriptor : RentetorScriptableObject
    {
        [SerializeField]
        private SFormat _format;
        [SerializeField]
        private Formatter _formatter;
        [SerializeField]
        private string _noCharacteristic = "NO CHARACTERISTIC";
        [SerializeField]
        private string _noModifier = "NO MODIFICATION";
        [SerializeField]
        private string _characSeparator = "_";
        [SerializeField]
        private string _modifierSeparator = "_";

        public ModsDescription GetDescription(Modifiers modifiers, string separator)
        {
            // Only asset modifiers are described; runtime modifiers are not part of the text.
            return new ModsDescription(modifiers.Mods
                .ConvertAll(m => Describe(m)).Join(separator));
        }

        private string Describe(CharacteristicModifier mod)
        {
            // A null modifier is logged and yields an empty string, which leaves an empty slot
            // between separators in the joined text.
            if (mod == null)
            {
                Debug.LogError("Trying to get a description for a null CharacteristicModifier!", this);
                return string.Empty;
            }

            var charac = mod.Impacted.IsNullOrEmpty() ? _noCharacteristic : mod.Impacted
                .ConvertAll(c => _formatter.Format(c, _format))
                .Join(_characSeparator);

            var modif = mod.Implementations.IsNullOrEmpty() ? _noModifier : mod.Implementations.Join(_modifierSeparator);

            return $"{charac} {modif}";
        }
    }
}
