/*
 * Modifier built in code for a single characteristic, holding one single-step implementation;
 * Modifiers applies it after the asset modifiers.
 */
using System.Collections.Generic;

namespace Rentetor.MetalSlug.Characteristics
{
    public class RuntimeModifier
    {
        private Characteristic _characteristic;
        private List<ModifierImplementation> _modifications;

        public RuntimeModifier(
            Characteristic characteristic,
            ModifierImplementation.EModifierOperation operation,
            float value)
        {
            _characteristic = characteristic;

            _modifications = new List<ModifierImplementation>(1)
            {
                new ModifierImplementation(operation, value)
            };
        }

        internal int GetModifiedValue(int value, Characteristic characteristic)
        {
            // Any other characteristic passes through unchanged.
            if (_characteristic != characteristic)
                return value;

            // For example, Multiply 1.5 on 5 gives 7.5, which rounds to the even 8.
            foreach (var mod in _modifications)
                value = mod.GetModifiedValue(value);

            return value;
        }
    }
}
