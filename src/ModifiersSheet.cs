/*
 * Asset holding one Modifiers set; GetModifiers creates it on first use and returns that same
 * instance afterwards.
 */
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    public class ModifiersSheet : RentetorScriptableObject
    {
        [SerializeField]
        private Modifiers _modifiers;
        public Modifiers GetModifiers => _modifiers = _modifiers ?? new Modifiers();
    }
}
