// Small working replacement of the maker's tables, references and value targets, the members
// that src/ calls.
using System.Collections.Generic;
using UnityEngine;

namespace Rentetor.Tools.Tables.Generic
{
    /// <summary>
    /// Asset of values per key, paired by position.
    /// </summary>
    public class ValueTable<TKey, TValue> : ScriptableObject
    {
        [SerializeField]
        private List<TKey> _keys;
        [SerializeField]
        private List<TValue> _values;

        /// <summary>
        /// False and default for a missing or null key.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value)
        {
            var index = key == null ? -1 : _keys.IndexOf(key);
            value = index < 0 ? default : _values[index];
            return index >= 0;
        }
    }

    /// <summary>
    /// Asset of a sprite per key.
    /// </summary>
    public class SpriteTable<T> : ValueTable<T, Sprite> { }
}

namespace Rentetor.Tools.Tables
{
    /// <summary>
    /// Asset holding a collection of items.
    /// </summary>
    public class ListCollectionAsset<T> : ScriptableObject
    {
        [SerializeField]
        private List<T> _items;
    }
}

namespace Rentetor.Tools.References
{
    /// <summary>
    /// Asset that refers to a value.
    /// </summary>
    public class Reference<T> : ScriptableObject
    {
        [SerializeField]
        private T _value;
        public T Value => _value;
    }
}

namespace Rentetor.Tools.ValueTarget
{
    /// <summary>
    /// Component that shows a value.
    /// </summary>
    public class ValueTarget<T> : MonoBehaviour
    {
        public T Value { get; set; }
    }

    /// <summary>
    /// Null-tolerant setter of value targets.
    /// </summary>
    public static class ValueTargetExtensions
    {
        public static void SafeSetValue<T>(this ValueTarget<T> target, T value)
        {
            if (target != null)
                target.Value = value;
        }
    }

    /// <summary>
    /// Component that shows a sprite.
    /// </summary>
    public class SpriteTarget : ValueTarget<Sprite> { }
}
