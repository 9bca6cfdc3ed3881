/*
 * Feeds the current characteristic into a localized string as a persistent variable, reusing one
 * variable instance across setups.
 */
using Rentetor.Tools;
using Rentetor.Tools.Localization;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    internal class CharacteristicLocalizationVariableView : CharacteristicUiElement
    {
        [SerializeField]
        private LocalizeStringVariable _variable;
        private CharacteristicVariable _persistentVariable;
        /// <summary>
        /// First use adopts a CharacteristicVariable already on the localized string, or else
        /// creates one. The result is cached, so later setups update that same object.
        /// </summary>
        private CharacteristicVariable PersistentVariable
            => _persistentVariable ?? (_persistentVariable = _variable.SafeGetVariable<CharacteristicVariable>() ?? new CharacteristicVariable());

        protected override void SetUp(Characteristic instance)
        {
            var variable = PersistentVariable;
            variable.Value = instance;
            _variable.SafeSetPersistentVariable(variable);
        }

        private void OnValueChanged() => SetUp(Current);
    }
}
