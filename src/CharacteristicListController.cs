/*
 * Builds a list UI of characteristics. Entries come from the CharacteristicList asset and items
 * come from a pool of CharacteristicControllerItem. When a separator prefab is set, separators
 * come from a second pool.
 */
using Rentetor.Tools;
using Rentetor.Tools.GUI;
using UnityEngine;
using Values;

namespace Rentetor.MetalSlug.Characteristics
{
    [AddComponentMenu("MetalSlug/Characteristics/CharacteristicListController")]
    public class CharacteristicListController : ListUIController<Characteristic, CharacteristicControllerItem>
    {
        [SerializeField]
        private CharacteristicList _entries;
        protected override ListValue<Characteristic> DataSource => _entries;

        [SerializeField]
        private ControllerItemPooler _pooler;
        protected override Pooler<CharacteristicControllerItem> Pooler => _pooler;

        [SerializeField]
        private TransformPooler _separatorPooler;
        protected override Pooler<PoolableTransform> PoolerSeparator
            => _separatorPooler;

        /// <summary>
        /// This is false when either the separator pooler or its prefab is unset, so no separators
        /// are requested.
        /// </summary>
        protected override bool UseSeparator
            => _separatorPooler?.Prefab != null;

        /// <summary>
        /// Closed, serializable subclass of the generic pooler, so the _pooler field can hold it.
        /// </summary>
        [System.Serializable]
        private class ControllerItemPooler : BehaviourPooler<CharacteristicControllerItem>
        {
            private ControllerItemPooler(int count) : base(count)
            { }
        }
    }
}
