/*
 * Collection asset listing characteristics; CharacteristicTextTable is built over it.
 */
using Rentetor.Tools.Tables;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(
        fileName = "CharacteristicTable.table.asset",
        menuName = "MetalSlug/Characteristics/CharacteristicTable")]
    public class CharacteristicTable : ListCollectionAsset<Characteristic>
    { }
}
