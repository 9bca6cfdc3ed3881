/*
 * Text table giving a localized string for each characteristic, with its keys drawn from a
 * CharacteristicTable.
 */
using Rentetor.Tools.Tables;
using Rentetor.Tools.Localization;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(
        fileName = "CharacteristicTextTable.textTable.asset",
        menuName = "MetalSlug/Characteristics/CharacteristicTextTable")]
    public class CharacteristicTextTable : AssetTextTable<Characteristic, CharacteristicTable>
    { }
}
