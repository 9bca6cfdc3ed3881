/*
 * List item component for characteristics, pooled by CharacteristicListController and used as the
 * item type of CharacteristicOverridePopup.
 */
using Rentetor.Tools.GUI;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [AddComponentMenu("MetalSlug/Characteristics/CharacteristicControllerItem")]
    public class CharacteristicControllerItem : UIControllerItem<Characteristic, CharacteristicReference, CharacteristicUiElement, CharacteristicUI>
    { }
}
