/*
 * Selectable UI for characteristics, closing the generic asset UI over the characteristic, its
 * reference and element types.
 */
using Rentetor.Tools.GUI;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [AddComponentMenu("MetalSlug/Characteristics/CharacteristicUI")]
    public class CharacteristicUI : SelectableAssetUI<
        Characteristic,
        CharacteristicReference,
        CharacteristicUiElement>
    { }
}
