/*
 * Each time it is enabled, hands the serialized characteristic to the link trigger as its context;
 * the context is not refreshed while the component stays enabled.
 */
using Rentetor.Tools.GUI.Popups;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    internal class CharacteristicLinkSetter : MonoBehaviour
    {
        [SerializeField]
        private Characteristic _characteristic;
        [SerializeField]
        private LinkTrigger _link;

        private void OnEnable() => _link.SetContext(_characteristic);
    }
}
