/*
 * Sprite table keyed by characteristic, read by CharacteristicIconView and
 * CharacteristicSpriteView.
 */
using Rentetor.Tools.Tables.Generic;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(
        fileName = "CharacteristicSpriteTable",
        menuName = "MetalSlug/Characteristics/CharacteristicSpriteTable")]
    public class CharacteristicSpriteTable : SpriteTable<Characteristic> { }
}
