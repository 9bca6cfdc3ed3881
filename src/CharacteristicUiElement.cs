/*
 * Abstract base of the characteristic views. ExecuteAlways makes its Unity callbacks run in edit
 * mode too.
 */
using Rentetor.Tools.GUI;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [ExecuteAlways]
    [AddComponentMenu("MetalSlug/Characteristics/CharacteristicUiElement")]
    public abstract class CharacteristicUiElement : SelectableUiElement<Characteristic>
    { }
}
