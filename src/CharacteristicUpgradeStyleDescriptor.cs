/*
 * Chooses a text style for a change in a characteristic's value. IsModified turns a delta into
 * modified and downgrade flags, honouring characteristics where a lower value is better.
 * TryGetStyle then maps those flags to the upgrade, downgrade or no-change style string.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(
        fileName = "CharacteristicUpgradeStyleDescriptor.asset",
        menuName = "MetalSlug/Characteristics/CharacteristicUpgradeStyleDescriptor")]
    public class CharacteristicUpgradeStyleDescriptor : RentetorScriptableObject
    {
        [SerializeField]
        private List<Characteristic> _lessIsMore;
        [SerializeField]
        private string _upgradeStyle;
        [SerializeField]
        private string _downgradeStyle;
        [SerializeField]
        private string _noModificationStyle;

        public bool TryGetStyle(Characteristic characteristic, int delta, out string tmpStyle)
        {
            var result = IsModified(characteristic, delta, out var isDowngrade);
            return TryGetStyle(result, isDowngrade, out tmpStyle);
        }

        public bool TryGetStyle(bool isModified, bool isDowngrade, out string tmpStyle)
        {
            // The no-change style is assigned first, so callers get a usable style even when this
            // returns false.
            tmpStyle = _noModificationStyle;
            if (!isModified)
                return false;

            tmpStyle = isDowngrade ? _downgradeStyle : _upgradeStyle;
            return true;
        }

        public bool IsModified(Characteristic characteristic, int delta, out bool isDowngrade)
        {
            isDowngrade = false;
            if (delta == 0)
                return false;

            // Listed characteristics flip the sign. A delta of -2 becomes +2 and counts as an
            // upgrade, while for an unlisted characteristic -2 is a downgrade.
            if (_lessIsMore.Contains(characteristic))
                delta *= -1;

            isDowngrade = delta < 0;
            return true;
        }
    }
}
