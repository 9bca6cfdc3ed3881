// Small working replacement of the Values package's list asset.
using System.Collections.Generic;
using UnityEngine;

namespace Values
{
    /// <summary>
    /// Asset holding a list of values.
    /// </summary>
    public class ListValue<T> : ScriptableObject
    {
        [SerializeField]
        private List<T> _items;
        public List<T> Items => _items;
    }
}
