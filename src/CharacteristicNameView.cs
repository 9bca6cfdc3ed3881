/*
 * Renders a characteristic's label on enable. The descriptor contextualizes the characteristic,
 * and the result fills the placeholder of a smart format string. The text is then written either
 * as a link to the characteristic or as plain text.
 */
using Rentetor.Tools;
using Rentetor.Tools.Localization;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    internal class CharacteristicNameView : MonoBehaviour
    {
        [SerializeField]
        private CharacteristicDescriptor _descriptor;
        [SerializeField]
        private Characteristic _characteristic;
        [SerializeField]
        private RentetorText _text;
        [SerializeField]
        private bool _linkWholeText = true;
        [SerializeField]
        private string _format = "{Characteristic} :";

        private void OnEnable() => UpdateText();

        protected void UpdateText()
        {
            // Without a descriptor, the text is left as it was.
            if (_descriptor == null)
                return;

            // The pooled dictionary goes back to the pool when the method exits.
            using var dict = PoolableDictionary<string, object>.Pool();
            // nameof yields the key "Characteristic", which must match the placeholder name in
            // _format.
            dict.Dictionary.Add(nameof(Characteristic), _descriptor.Contextualize(_characteristic));
            var text = LocalizationUtilities.LFormatSmart(_format, dict.Dictionary);

            if (_linkWholeText)
                _text.SafeSetLink(text, _characteristic);
            else
                _text.SafeSetText(text);
        }
    }
}
