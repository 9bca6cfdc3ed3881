/*
 * Characteristic asset whose identity is its asset name and whose display text is that name cut at
 * the first dot. It also carries an authored description that descriptors and link resolvers read.
 */
using System;
using Rentetor.Tools;
using Rentetor.Tools.GUI;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(fileName = "Characteristic", menuName = MenuItem + "Characteristic")]
    public class Characteristic : RentetorScriptableObject, IContextualizable, IUniqueId, IUpdateable, IUpdateable<Action>
    {
        /// <summary>
        /// For example, an asset named "Speed.base" displays as "Speed", and a name without a dot
        /// is returned whole.
        /// </summary>
        public override string ToString() => name.Split('.')[0];

        /// <summary>
        /// This is the full name with any dot suffix, so two assets sharing a display name still
        /// differ here.
        /// </summary>
        public string UniqueId => name;
        public string DisplayName => ToString();

        [SerializeField, TextArea]
        private string _description;
        public string Description => _description;

        public void RegisterUpdateCallback(Action callback, bool toggle) { }

        public const string MenuItem = "MetalSlug/Characteristics/";
    }
}
