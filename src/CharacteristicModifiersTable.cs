/*
 * Looks up a modifier asset by its unique id, which is the asset name.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(
        fileName = "CharacteristicModifiersTable",
        menuName = "MetalSlug/Characteristics/CharacteristicModifiersTable")]
    public class CharacteristicModifiersTable : RentetorScriptableObject
    {
        [SerializeField]
        private List<CharacteristicModifier> _entries;

        public CharacteristicModifier GetModifier(string id)
        {
            // Linear scan that skips null slots. With duplicate names the first entry wins, and an
            // unknown id yields null.
            foreach (var entry in _entries)
                if (entry != null && entry.UniqueId == id)
                    return entry;
            return null;
        }
    }
}
