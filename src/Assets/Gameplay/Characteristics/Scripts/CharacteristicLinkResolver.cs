/*
 * Resolves a link string to a characteristic's description. The string is matched against the
 * serialized list of characteristics, and a hit is wrapped with that characteristic's authored
 * description text.
 */
using System.Collections.Generic;
using Rentetor.MetalSlug.Characteristics;
using Rentetor.Tools;
using UnityEngine;

namespace Assets.Gameplay.Characteristics.Scripts
{
    [CreateAssetMenu(
        fileName = "CharacteristicLinkResolver",
        menuName = "MetalSlug/Characteristics/CharacteristicLinkResolver")]
    public class CharacteristicLinkResolver : Rentetor.Tools.LinkResolverModule
    {
        [SerializeField]
        private List<Characteristic> _characteristics;

        public override bool TryGetValue(string link, out Rentetor.Tools.Description result)
        {
            if (!_characteristics.TryGetMatchUniqueId(link, out var characteristic))
            {
                result = null;
                return false;
            }

            // This is the same wrapping CharacteristicDescriptor uses, so a link and a descriptor
            // yield matching descriptions.
            result = new Rentetor.Tools.Description<Characteristic>(characteristic, characteristic.Description);
            return true;
        }
    }
}
