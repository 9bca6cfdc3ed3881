/*
 * Serializable, poolable set of modifiers for characteristic values. It keeps asset modifiers in a
 * serialized list and runtime modifiers in memory only. GetModifiedValue runs every asset modifier
 * and then every runtime modifier on the value. Add and Remove change either list or merge whole
 * sets, and pooled instances go back through Free or Dispose.
 */
using System.Collections.Generic;
using UnityEngine;
using Rentetor.Tools;
using Rentetor.Tools.Extensions;
using System;

namespace Rentetor.MetalSlug.Characteristics
{
    [Serializable]
    public class Modifiers : IPoolable, IDisposable, IModifiers
    {
        [SerializeField]
        private List<CharacteristicModifier> _mods;
        /// <summary>
        /// The list is created on first access, so reading the property on an empty set allocates
        /// it.
        /// </summary>
        internal List<CharacteristicModifier> Mods => _mods = _mods ?? new List<CharacteristicModifier>(10);
        /// <summary>
        /// This field has no SerializeField, so Unity does not save runtime modifiers with an
        /// asset.
        /// </summary>
        private List<RuntimeModifier> _runtimeMods;
        internal List<RuntimeModifier> RuntimeMods => _runtimeMods = _runtimeMods ?? new List<RuntimeModifier>(10);

        public int GetModifiedValue(Characteristic characteristic, int value)
        {
            // The check reads the backing fields rather than the properties, so it allocates no
            // lists.
            if (_mods.IsNullOrEmpty() && _runtimeMods.IsNullOrEmpty())
                return value;

            // Order matters: with an asset x2 and a runtime +3, a value of 5 becomes 13, while the
            // reverse order would give 16.
            foreach (var mod in Mods)
                value = mod.GetModifiedValue(value, characteristic);

            foreach (var mod in RuntimeMods)
                value = mod.GetModifiedValue(value, characteristic);

            return value;
        }

        public void Add(CharacteristicModifier modifier)
            => Mods.Add(modifier);

        public void Add(RuntimeModifier modifier)
            => RuntimeMods.Add(modifier);

        public void Remove(RuntimeModifier modifier)
            => RuntimeMods.Remove(modifier);

        public void Add(Modifiers mods)
        {
            foreach (var mod in mods.Mods)
                Mods.Add(mod);

            foreach (var mod in mods.RuntimeMods)
                RuntimeMods.Add(mod);
        }

        public void Remove(Modifiers mods)
        {
            // List.Remove drops one matching entry per call, so adding a set twice and removing it
            // once leaves one copy.
            foreach (var mod in mods.Mods)
                Mods.Remove(mod);

            foreach (var mod in mods.RuntimeMods)
                RuntimeMods.Remove(mod);
        }

        /// <summary>
        /// Only the asset modifiers of mods are checked, and counts are ignored, so duplicates in
        /// mods need just one match here.
        /// </summary>
        public bool Contains(Modifiers mods)
        {
            var list = Mods;
            foreach (var mod in mods.Mods)
            {
                if (!list.Contains(mod))
                    return false;
            }
            return true;
        }

        public void Fill(List<CharacteristicModifier> modifiers)
        {
            modifiers.AddRange(Mods);
        }

        #region Helpers

        public void ResetElement()
        {
            Mods.Clear();
            RuntimeMods.Clear();
        }

        public void Prepare() { }

        public static Modifiers Pool() => StaticPooler<Modifiers>.Get();

        public void Free() => StaticPooler<Modifiers>.Free(this);

        /// <summary>
        /// Because Dispose frees the instance, a using block returns it to the pool on exit.
        /// </summary>
        public void Dispose() => Free();

        #endregion
    }
}
