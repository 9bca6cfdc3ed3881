// Small working replacement of the maker's tools library: its base types, pooling, descriptions,
// formatting, poolers and text components, the members that src/ calls.
using System;
using System.Collections.Generic;
using SmartFormat;
using UnityEngine;

namespace Rentetor
{
    /// <summary>
    /// Base of the maker's assets.
    /// </summary>
    public class RentetorScriptableObject : ScriptableObject { }
}

namespace Rentetor.Tools.Extensions
{
    /// <summary>
    /// Helpers on collections.
    /// </summary>
    public static class CollectionUtilities
    {
        public static bool IsNullOrEmpty<T>(this ICollection<T> collection) => collection == null || collection.Count == 0;

        /// <summary>
        /// The items' texts joined by the separator.
        /// </summary>
        public static string Join<T>(this IEnumerable<T> items, string separator) => string.Join(separator, items);
    }
}

namespace Rentetor.Tools
{
    /// <summary>
    /// Something that can be the context of a description or a link.
    /// </summary>
    public interface IContextualizable { }

    /// <summary>
    /// Something found by a unique id.
    /// </summary>
    public interface IUniqueId
    {
        string UniqueId { get; }
    }

    /// <summary>
    /// Something that tells when it changes.
    /// </summary>
    public interface IUpdateable { }

    /// <summary>
    /// Something that tells its registered callbacks when it changes.
    /// </summary>
    public interface IUpdateable<T> : IUpdateable
    {
        void RegisterUpdateCallback(T callback, bool toggle);
    }

    /// <summary>
    /// An instance that a pool hands out again.
    /// </summary>
    public interface IPoolable
    {
        void ResetElement();
        void Prepare();
    }

    /// <summary>
    /// One shared pool of instances per type.
    /// </summary>
    public static class StaticPooler<T> where T : IPoolable, new()
    {
        private static readonly Stack<T> _free = new Stack<T>();

        public static T Get()
        {
            var element = _free.Count > 0 ? _free.Pop() : new T();
            element.Prepare();
            return element;
        }

        public static void Free(T element)
        {
            element.ResetElement();
            _free.Push(element);
        }
    }

    /// <summary>
    /// A pooled dictionary, emptied when it goes back to the pool.
    /// </summary>
    public class PoolableDictionary<TKey, TValue> : IPoolable, IDisposable
    {
        public Dictionary<TKey, TValue> Dictionary { get; } = new Dictionary<TKey, TValue>();

        public static PoolableDictionary<TKey, TValue> Pool() => StaticPooler<PoolableDictionary<TKey, TValue>>.Get();

        public void ResetElement() => Dictionary.Clear();

        public void Prepare() { }

        public void Dispose() => StaticPooler<PoolableDictionary<TKey, TValue>>.Free(this);
    }

    /// <summary>
    /// A text that describes something.
    /// </summary>
    public class Description
    {
        public string Text { get; protected set; }
    }

    /// <summary>
    /// A text that describes a context, shown in smart strings as the context's own text.
    /// </summary>
    public class Description<T> : Description
    {
        public Description(T context, string text)
        {
            Context = context;
            Text = text;
        }

        public T Context { get; }

        public override string ToString() => Context?.ToString();
    }

    /// <summary>
    /// Asset that turns a link string into a description.
    /// </summary>
    public abstract class LinkResolverModule : ScriptableObject
    {
        public abstract bool TryGetValue(string link, out Description result);
    }

    /// <summary>
    /// Lookups by unique id.
    /// </summary>
    public static class UniqueIdUtilities
    {
        /// <summary>
        /// The first non-null item with that id; false and null when none.
        /// </summary>
        public static bool TryGetMatchUniqueId<T>(this IEnumerable<T> items, string uniqueId, out T match)
            where T : IUniqueId
        {
            foreach (var item in items)
            {
                if (item != null && item.UniqueId == uniqueId)
                {
                    match = item;
                    return true;
                }
            }
            match = default;
            return false;
        }
    }

    /// <summary>
    /// Holds an asset as a contextualizable.
    /// </summary>
    public class ContextualizableAssetWrapper<T> { }

    /// <summary>
    /// A smart format with {0} for the value.
    /// </summary>
    [Serializable]
    public struct SFormat
    {
        [SerializeField]
        private string _text;

        public override string ToString() => _text;
    }

    /// <summary>
    /// Puts values into smart formats.
    /// </summary>
    [Serializable]
    public class Formatter
    {
        /// <summary>
        /// An empty format gives the value's own text.
        /// </summary>
        public string Format(object value, SFormat format)
        {
            var text = format.ToString();
            return string.IsNullOrEmpty(text) ? value?.ToString() : Smart.Format(text, value);
        }
    }

    /// <summary>
    /// Hands out copies of a prefab.
    /// </summary>
    [Serializable]
    public abstract class Pooler<T> where T : Component
    {
        [SerializeField]
        private T _prefab;
        public T Prefab => _prefab;

        public T Get() => UnityEngine.Object.Instantiate(_prefab);
    }

    /// <summary>
    /// Pooler of behaviours.
    /// </summary>
    [Serializable]
    public class BehaviourPooler<T> : Pooler<T> where T : Behaviour
    {
        protected BehaviourPooler(int count) { }
    }

    /// <summary>
    /// A pooled transform, such as a separator.
    /// </summary>
    public class PoolableTransform : MonoBehaviour { }

    /// <summary>
    /// Pooler of transforms.
    /// </summary>
    [Serializable]
    public class TransformPooler : Pooler<PoolableTransform> { }

    /// <summary>
    /// A text component whose text can link to a context.
    /// </summary>
    public class RentetorText : MonoBehaviour
    {
        public string Text { get; set; }
        public IContextualizable Link { get; set; }
    }

    /// <summary>
    /// Null-tolerant setters of text components.
    /// </summary>
    public static class RentetorTextExtensions
    {
        public static void SafeSetText(this RentetorText component, string text)
        {
            if (component != null)
            {
                component.Text = text;
                component.Link = null;
            }
        }

        public static void SafeSetLink(this RentetorText component, string text, IContextualizable context)
        {
            if (component != null)
            {
                component.Text = text;
                component.Link = context;
            }
        }
    }

    /// <summary>
    /// Reads texts from a text table.
    /// </summary>
    [Serializable]
    public class TextTableSource<T, TTable> where TTable : Tables.Generic.ValueTable<T, string>
    {
        [SerializeField]
        private TTable _table;

        public bool TryGetValue(T key, out string text) => _table.TryGetValue(key, out text);
    }
}
