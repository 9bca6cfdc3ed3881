/*
 * Shows a characteristic's icon from a sprite table each time the component is enabled. The lookup
 * happens only then, so changing the fields at runtime needs another call to UpdateIcon.
 */
using Rentetor.Tools;
using Rentetor.Tools.ValueTarget;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    internal class CharacteristicIconView : MonoBehaviour
    {
        [SerializeField]
        private CharacteristicSpriteTable _table;
        [SerializeField]
        private Characteristic _characteristic;
        [SerializeField]
        private SpriteTarget _icon;

        private void OnEnable() => UpdateIcon();

        protected void UpdateIcon()
        {
            // With no table or no entry, the icon is left untouched and keeps whatever sprite it
            // had.
            if (_table == null
            || !_table.TryGetValue(_characteristic, out var sprite))
            {
                return;
            }
            _icon.SafeSetValue(sprite);
        }
    }
}
