/*
 * Characteristic UI element that points its link trigger at whichever characteristic it is set up
 * with.
 */
using Rentetor.Tools.GUI.Popups;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    internal sealed class CharacteristicLinkSetterView : CharacteristicUiElement
    {
        [SerializeField]
        private LinkTrigger _link;

        protected override void SetUp(Characteristic instance)
            => _link.SafeSetLink(instance);
    }
}
