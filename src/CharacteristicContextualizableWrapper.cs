/*
 * Binds the generic contextualizable asset wrapper to Characteristic, with no added behaviour.
 */
using Rentetor.Tools;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    public class CharacteristicContextualizableWrapper : ContextualizableAssetWrapper<Characteristic>
    { }
}
