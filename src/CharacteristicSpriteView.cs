/*
 * Characteristic UI element that shows the sprite mapped to its characteristic.
 */
using Rentetor.Tools.ValueTarget;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    internal sealed class CharacteristicSpriteView : CharacteristicUiElement
    {
        [SerializeField]
        private CharacteristicSpriteTable _table;
        [SerializeField]
        private SpriteTarget _target;

        protected override void SetUp(Characteristic instance)
        {
            // The lookup's result is ignored, so on a miss the target still receives the out
            // value. CharacteristicIconView differs: it keeps its old sprite on a miss.
            _table.TryGetValue(instance, out var sprite);
            _target.SafeSetValue(sprite);
        }
    }
}
