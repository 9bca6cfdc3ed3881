/*
 * Serializable text source that reads characteristic text from a CharacteristicTextTable.
 */
using System;
using Rentetor.Tools;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [Serializable]
    public class CharacteristicsTextSource : TextTableSource<Characteristic, CharacteristicTextTable>
    { }
}
