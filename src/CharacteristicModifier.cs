/*
 * Modifier asset that lists the characteristics it affects and the implementations it applies to
 * them in order. GetModifiedValue leaves other characteristics alone, Clone makes a runtime copy,
 * and ToString gives a debug summary.
 */
using System.Collections.Generic;
using System.Linq;
using Rentetor.Tools.Extensions;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(fileName = "CharacteristicModifier", menuName = "MetalSlug/Characteristics/CharacteristicModifier")]
    public class CharacteristicModifier : RentetorScriptableObject
    {
        [SerializeField]
        private List<Characteristic> _impactedCharacteristics;
        internal List<Characteristic> Impacted => _impactedCharacteristics;

        [SerializeField]
        private ModifierImplementation[] _implementations;
        internal ModifierImplementation[] Implementations => _implementations;

        public string UniqueId => name;

        internal int GetModifiedValue(int value, Characteristic characteristic)
        {
            // For an unlisted characteristic the value passes through unchanged, even when the
            // implementations would alter it.
            if (!_impactedCharacteristics.Contains(characteristic))
                return value;

            // Implementations run in array order, each on the previous result. For example, [+2]
            // then [x3] turns 4 into 18, while the reverse order gives 14.
            foreach (var modifier in _implementations)
                value = modifier.GetModifiedValue(value);

            return value;
        }

        public CharacteristicModifier Clone()
        {
            var clone = CreateInstance<CharacteristicModifier>();
            clone.name = name;
            // The characteristic list is copied, so editing the clone's list leaves the source
            // alone. The implementation array is shared, so both objects see the same
            // implementations.
            clone._impactedCharacteristics = new List<Characteristic>(_impactedCharacteristics);
            clone._implementations = _implementations;
            return clone;
        }

        public override string ToString()
        {
            // For example, impacted Attack and Speed with one [+2] implementation give
            // "Attack_Speed +2".
            var charac = _impactedCharacteristics.IsNullOrEmpty() ? "NO CHARACTERISTIC" : _impactedCharacteristics.Join("_");
            var modif = _implementations.IsNullOrEmpty() ? "NO MODIFICATION" : _implementations.Join("_");
            return $"{charac} {modif}";
        }

        private IEnumerable<Characteristic> GetCharacteristics()
        {
            return null;
        }
    }
}
