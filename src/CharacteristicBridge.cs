/*
 * Closes the generic selectable UI bridge over the characteristic asset, its reference, element
 * and UI types, adding no logic of its own.
 */
using Rentetor.Tools.GUI;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [AddComponentMenu("MetalSlug/Characteristics/CharacteristicBridge")]
    internal class CharacteristicBridge : SelectableUIBride<
        Characteristic,
        CharacteristicReference,
        CharacteristicUiElement,
        CharacteristicUI
        >
    { }
}
