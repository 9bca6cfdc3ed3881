// Small working replacement of the maker's localization tools, the members that src/ calls;
// smart strings are handed on to SmartFormat.
using System;
using System.Collections.Generic;
using SmartFormat;
using UnityEngine;

namespace Rentetor.Tools.Localization
{
    /// <summary>
    /// Asset of a text per item of a collection asset.
    /// </summary>
    public class AssetTextTable<T, TTable> : Tables.Generic.ValueTable<T, string>
        where TTable : Tables.ListCollectionAsset<T>
    { }

    /// <summary>
    /// Smart string helpers.
    /// </summary>
    public static class LocalizationUtilities
    {
        public static string LFormatSmart(string format, Dictionary<string, object> arguments)
            => Smart.Format(format, arguments);
    }

    /// <summary>
    /// Asset that describes a contextualizable.
    /// </summary>
    public abstract class ContextualizableDescriptor<T> : ScriptableObject where T : IContextualizable
    {
        protected abstract bool TryGetValue(T contextualizable, out Description<T> description);

        /// <summary>
        /// The description, or null when there is none.
        /// </summary>
        public Description<T> Contextualize(T contextualizable)
            => TryGetValue(contextualizable, out var description) ? description : null;
    }

    /// <summary>
    /// A variable of smart strings holding a value.
    /// </summary>
    [Serializable]
    public class UpdateableVariable<T>
    {
        public T Value { get; set; }
    }

    /// <summary>
    /// The persistent variable of one localized string.
    /// </summary>
    public class LocalizeStringVariable : MonoBehaviour
    {
        public object Variable { get; set; }
    }

    /// <summary>
    /// Null-tolerant access to localized string variables.
    /// </summary>
    public static class LocalizeStringVariableExtensions
    {
        /// <summary>
        /// The variable when it is a T, else null.
        /// </summary>
        public static T SafeGetVariable<T>(this LocalizeStringVariable component) where T : class
            => component == null ? null : component.Variable as T;

        public static void SafeSetPersistentVariable(this LocalizeStringVariable component, object variable)
        {
            if (component != null)
                component.Variable = variable;
        }
    }

    /// <summary>
    /// Component that shows a localized string.
    /// </summary>
    public class LocalizeStringValueTarget : ValueTarget.ValueTarget<string> { }
}
