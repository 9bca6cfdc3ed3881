/*
 * Serializable bundle tying Characteristic to its list asset and list controller types, with no
 * logic of its own.
 */
using Rentetor.Tools.GUI;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [System.Serializable]
    public class CharacteristicListControllerWrapper : ListControllerWrapper<
        Characteristic,
        CharacteristicList,
        CharacteristicListController>
    { }
}
