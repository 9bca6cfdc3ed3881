/*
 * Asset holding a reference to a characteristic; CharacteristicUI and CharacteristicBridge use it
 * as their reference type.
 */
using UnityEngine;
using Rentetor.Tools.References;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(
        fileName = "Characteristic.reference.asset",
        menuName = "MetalSlug/Characteristics/CharacteristicReference")]
    public class CharacteristicReference : Reference<Characteristic>
    { }
}
