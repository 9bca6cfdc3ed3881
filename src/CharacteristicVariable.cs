/*
 * Localization variable type holding a characteristic, labelled "Characteristic" in the editor.
 */
using System;
using Rentetor.Tools.Localization;
using UnityEngine.Localization;

namespace Rentetor.MetalSlug.Characteristics
{
    [Serializable]
    [DisplayName("Characteristic")]
    public class CharacteristicVariable : UpdateableVariable<Characteristic>
    {
    }
}
