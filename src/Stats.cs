/*
 * Table of base integer values per characteristic; Get reads a base value and passes it through
 * the given modifiers.
 */
using Rentetor.Tools.Tables.Generic;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(fileName = "Stats", menuName = "MetalSlug/Characteristics/Stats")]
    public class Stats : ValueTable<Characteristic, int>
    {
        public int Get(Characteristic characteristic, Modifiers modifiers)
        {
            // A missing entry counts as 0, so multiplying leaves it at 0, while set 5 yields 5 and
            // +3 yields 3.
            var res = 0;

            if (TryGetValue(characteristic, out var val))
                res = val;

            if (modifiers == null)
                return res;
            
            return modifiers.GetModifiedValue(characteristic, res);
        }
    }
}
