/*
 * List-valued asset of characteristics, used as the data source of CharacteristicListController.
 */
using UnityEngine;
using Values;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(
        fileName = "Characteristic.list.asset",
        menuName = "MetalSlug/Characteristics/CharacteristicList")]
    public class CharacteristicList : ListValue<Characteristic>
    { }
}
