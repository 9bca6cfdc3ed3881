/*
 * Modification pipeline: a serialized array of operation and value steps applied in order to an
 * integer, which is brought back to an integer after every step. CharacteristicModifier and
 * RuntimeModifier run these pipelines, and ToString renders the steps for descriptions.
 */
using System;
using System.Linq;
using Rentetor.Tools;
using Rentetor.Tools.Extensions;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [Serializable]
    public class ModifierImplementation
    {
        [SerializeField]
        private Modification[] _modifications;

        public ModifierImplementation(EModifierOperation operation, float value)
        {
            // This constructor builds a one-step pipeline, while assets authored in the inspector
            // may hold several steps.
            _modifications = new[]
            {
                new Modification()
                {
                    operation = operation,
                    value = value,
                }
            };
        }

        /// <summary>
        /// Each step works on the result of the last, e.g. 10 then +2.5 gives 12, as Mathf rounds
        /// 12.5 to the even 12, so check rounding when values end in .5.
        /// </summary>
        public int GetModifiedValue(int value)
        {
            // An empty array returns the value unchanged.
            for (int i = 0, max = _modifications.Length; i < max; i++)
                value = Apply(value, _modifications[i]);
            return value;
        }

        public override string ToString() => _modifications.IsNullOrEmpty() ? "NO MODIFICATION" : _modifications.Join("");

        [Serializable]
        private struct Modification
        {
            public EModifierOperation operation;
            public float value;

            public override string ToString()
            {
                // An operation outside the listed cases leaves the prefix null, so only the value
                // is printed.
                string prefix = null;
                switch (operation)
                {
                    case EModifierOperation.Add:
                        prefix = "+";
                        break;
                    case EModifierOperation.Substract:
                        prefix = "-";
                        break;
                    case EModifierOperation.Multiply:
                        prefix = "x";
                        break;
                    case EModifierOperation.Divide:
                        // No space follows "div", so dividing by 2 shows as "div2", whereas
                        // SetBaseValue prints "set 10".
                        prefix = "div";
                        break;
                    case EModifierOperation.SetBaseValue:
                        prefix = "set ";
                        break;
                }
                return $"{prefix}{value}";
            }
        }

        /// <summary>
        /// Unity stores enum fields as integers, so reordering or inserting members remaps the
        /// operations saved in existing assets.
        /// </summary>
        public enum EModifierOperation
        {
            Add,
            Substract,
            Multiply,
            Divide,
            SetBaseValue,
        }

        private int Apply(int value, Modification modification)
        {
            switch (modification.operation)
            {
                case EModifierOperation.Add:
                    return Mathf.RoundToInt(value + modification.value);
                case EModifierOperation.Substract:
                    return Mathf.RoundToInt(value - modification.value);
                case EModifierOperation.Multiply:
                    // Half values round to even here as well: 5 x 0.5 = 2.5 gives 2, and 3 x 0.5 =
                    // 1.5 also gives 2.
                    return Mathf.RoundToInt(value * modification.value);
                case EModifierOperation.Divide:
                    // Division rounds up instead: 7 div 2 = 3.5 gives 4, and -7 div 2 = -3.5 gives
                    // -3.
                    return Mathf.CeilToInt(value / modification.value);
                case EModifierOperation.SetBaseValue:
                    // This discards the incoming value, so earlier steps have no effect. For
                    // example, +3 then set 10 gives 10, while set 10 then +3 gives 13.
                    return Mathf.RoundToInt(modification.value);
            }
            throw new NotImplementedException($"Operation {modification.operation} has not been implemented");
        }
    }
}
