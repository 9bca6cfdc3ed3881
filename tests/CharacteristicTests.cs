using System.Collections.Generic;
using Assets.Gameplay.Characteristics.Scripts;
using Rentetor.Tools;
using UnityEditor;
using Xunit;

namespace Rentetor.MetalSlug.Characteristics.Tests
{
    /// <summary>
    /// A characteristic's names, upgrade styles, descriptions, links and texts (J1, J6, J7, J13).
    /// </summary>
    public class CharacteristicTests
    {
        /// <summary>
        /// The name has a suffix after a dot so the tests can tell the display name from the id.
        /// </summary>
        private readonly Characteristic _speed = Host.Asset<Characteristic>("Speed.stat").Set("_description", "How fast.");
        private readonly Characteristic _weight = Host.Asset<Characteristic>("Weight");

        /// <summary>
        /// Weight is less-is-more, so its styles come out flipped.
        /// </summary>
        private CharacteristicUpgradeStyleDescriptor Styles()
            => Host.Asset<CharacteristicUpgradeStyleDescriptor>()
                .Set("_lessIsMore", new List<Characteristic> { _weight })
                .Set("_upgradeStyle", "up")
                .Set("_downgradeStyle", "down")
                .Set("_noModificationStyle", "same");

        /// <summary>
        /// The null entry checks that the resolver passes over empty slots while matching ids.
        /// </summary>
        private CharacteristicLinkResolver Resolver()
            => Host.Asset<CharacteristicLinkResolver>().Set("_characteristics", new List<Characteristic> { null, _speed });

        [Fact]
        public void NameIsTheTextBeforeTheFirstDot()
        {
            Assert.Equal("Speed", _speed.ToString());
            Assert.Equal("Speed", _speed.DisplayName);
            Assert.Equal("Speed.stat", _speed.UniqueId);
            Assert.Equal("How fast.", _speed.Description);
            Assert.Equal("Weight", _weight.DisplayName);
        }

        [Fact]
        public void RiseIsAnUpgradeAndDropADowngrade()
        {
            var styles = Styles();

            Assert.True(styles.TryGetStyle(_speed, 2, out var rise));
            Assert.True(styles.TryGetStyle(_speed, -2, out var drop));
            Assert.Equal("up", rise);
            Assert.Equal("down", drop);
        }

        [Fact]
        public void LowerIsBetterFlipsAndZeroIsNoChange()
        {
            var styles = Styles();

            Assert.True(styles.TryGetStyle(_weight, 2, out var rise));
            Assert.True(styles.TryGetStyle(_weight, -2, out var drop));
            // A change of zero returns false, yet it still writes the no-modification style.
            Assert.False(styles.TryGetStyle(_speed, 0, out var none));
            Assert.Equal("down", rise);
            Assert.Equal("up", drop);
            Assert.Equal("same", none);
        }

        [Fact]
        public void DescriptionAndLinkHoldTheCharacteristicAndItsText()
        {
            var description = Host.Asset<CharacteristicDescriptor>().Contextualize(_speed);

            // The link key is the full id, not the display name.
            Assert.True(Resolver().TryGetValue("Speed.stat", out var resolved));
            Assert.Same(_speed, description.Context);
            Assert.Equal("How fast.", description.Text);
            Assert.Same(_speed, Assert.IsType<Description<Characteristic>>(resolved).Context);
            Assert.Equal("How fast.", resolved.Text);
        }

        [Fact]
        public void NullCharacteristicAndUnknownLinkGiveNothing()
        {
            // A null characteristic gives a null description rather than an empty one.
            Assert.Null(Host.Asset<CharacteristicDescriptor>().Contextualize(null));
            Assert.False(Resolver().TryGetValue("Unknown", out var resolved));
            Assert.Null(resolved);
        }

        [Fact]
        public void TextSourceReadsTheTextTable()
        {
            var texts = Host.Asset<CharacteristicTextTable>()
                .Set("_keys", new List<Characteristic> { _speed })
                .Set("_values", new List<string> { "Vitesse" });

            Assert.True(new CharacteristicsTextSource().Set("_table", texts).TryGetValue(_speed, out var text));
            Assert.Equal("Vitesse", text);
        }
    }
}
