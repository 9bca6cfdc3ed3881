/*
 * Asset that pools description overrides for characteristics, with CharacteristicControllerItem as
 * the item type; it adds nothing to the generic pooler.
 */
using Rentetor.Tools;
using Rentetor.Tools.GUI.Popups;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(
        fileName = "CharacteristicOverridePopup",
        menuName = "MetalSlug/Characteristics/CharacteristicOverridePopup")]
    internal class CharacteristicOverridePopup : DescriptionOverridePooler<
        Characteristic, CharacteristicControllerItem>
    { }
}
