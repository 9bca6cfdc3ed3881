/*
 * Characteristic UI element that writes the table text for its characteristic into a localized
 * string target.
 */
using Rentetor.Tools.Localization;
using Rentetor.Tools.ValueTarget;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    internal sealed class CharacteristicTextView : CharacteristicUiElement
    {
        [SerializeField]
        private CharacteristicTextTable _table;
        [SerializeField]
        private LocalizeStringValueTarget _target;

        protected override void SetUp(Characteristic instance)
        {
            // The result is ignored, so on a miss the target is set to whatever the out value
            // holds.
            _table.TryGetValue(instance, out var text);
            _target.SafeSetValue(text);
        }
    }
}
