/*
 * Checks the components that show a characteristic: a name text, an icon, a link trigger, a bridge
 * feeding a CharacteristicUI of four elements, and a list controller with separators. The
 * constructor builds tables with entries for speed only, and a UI whose elements write into shared
 * targets, so tests read results straight from those targets. Each component does its work when
 * Host.Enable sends it OnEnable, so its fields must be set before that call.
 */
using System.Collections.Generic;
using System.Linq;
using Rentetor.Tools;
using Rentetor.Tools.GUI.Popups;
using Rentetor.Tools.Localization;
using Rentetor.Tools.ValueTarget;
using UnityEditor;
using UnityEngine;
using Xunit;

namespace Rentetor.MetalSlug.Characteristics.Tests
{
    /// <summary>
    /// The views that show one characteristic, the characteristic UI and the list (J8 to J12).
    /// </summary>
    public class ViewTests
    {
        /// <summary>
        /// Only speed gets a sprite and a text below; armor is left without entries so the tests
        /// can reach the missing-entry paths.
        /// </summary>
        private readonly Characteristic _speed = Host.Asset<Characteristic>("Speed");
        private readonly Characteristic _armor = Host.Asset<Characteristic>("Armor");
        private readonly Sprite _speedIcon = new Sprite();
        private readonly CharacteristicSpriteTable _sprites;
        private readonly SpriteTarget _sprite = new SpriteTarget();
        private readonly LocalizeStringValueTarget _text = new LocalizeStringValueTarget();
        private readonly LinkTrigger _link = new LinkTrigger();
        private readonly LocalizeStringVariable _variable = new LocalizeStringVariable();
        private readonly CharacteristicUI _ui;

        public ViewTests()
        {
            _sprites = Host.Asset<CharacteristicSpriteTable>()
                .Set("_keys", new List<Characteristic> { _speed })
                .Set("_values", new List<Sprite> { _speedIcon });
            var texts = Host.Asset<CharacteristicTextTable>()
                .Set("_keys", new List<Characteristic> { _speed })
                .Set("_values", new List<string> { "Vitesse" });
            // Each of the four elements receives the selected characteristic. The sprite and text
            // views look it up in their tables, the link setter sets the trigger's context, and
            // the variable view puts it into the localization variable.
            _ui = new CharacteristicUI().Set("_elements", new List<CharacteristicUiElement>
            {
                new CharacteristicSpriteView().Set("_table", _sprites).Set("_target", _sprite),
                new CharacteristicTextView().Set("_table", texts).Set("_target", _text),
                new CharacteristicLinkSetterView().Set("_link", _link),
                new CharacteristicLocalizationVariableView().Set("_variable", _variable),
            });
        }

        /// <summary>
        /// With the default descriptor and no format set, the text becomes "Speed :" and is linked
        /// to speed, as the first name test expects.
        /// </summary>
        private CharacteristicNameView NameView(RentetorText text)
            => new CharacteristicNameView()
                .Set("_descriptor", Host.Asset<CharacteristicDescriptor>())
                .Set("_characteristic", _speed)
                .Set("_text", text);

        private void EnableBridge()
            => Host.Enable(new CharacteristicBridge()
                .Set("_reference", Host.Asset<CharacteristicReference>().Set("_value", _speed))
                .Set("_ui", _ui));

        /// <summary>
        /// Returns what the controller shows after enabling: item names in order, and "|" for each
        /// separator.
        /// </summary>
        private static string[] EnableList(PoolableTransform separatorPrefab, params Characteristic[] entries)
        {
            var controller = new CharacteristicListController()
                .Set("_entries", Host.Asset<CharacteristicList>().Set("_items", entries.ToList()))
                .Set("_pooler._prefab", new CharacteristicControllerItem())
                .Set("_separatorPooler._prefab", separatorPrefab);
            Host.Enable(controller);
            return controller.Shown
                .Select(shown => shown is CharacteristicControllerItem item ? item.Current.ToString() : "|")
                .ToArray();
        }

        [Fact]
        public void NameViewLinksItsFormattedName()
        {
            var text = new RentetorText();

            Host.Enable(NameView(text));

            Assert.Equal("Speed :", text.Text);
            Assert.Same(_speed, text.Link);
        }

        [Fact]
        public void NameViewIsPlainWhenNotLinkedAndKeepsItsTextWithoutDescriptor()
        {
            var plain = new RentetorText();
            var kept = new RentetorText { Text = "kept" };

            // With _linkWholeText off the text gets no link, and without a descriptor the view
            // leaves the existing text untouched.
            Host.Enable(NameView(plain).Set("_linkWholeText", false).Set("_format", "Name: {Characteristic}"));
            Host.Enable(NameView(kept).Set("_descriptor", null));

            Assert.Equal("Name: Speed", plain.Text);
            Assert.Null(plain.Link);
            Assert.Equal("kept", kept.Text);
        }

        [Fact]
        public void IconViewShowsTheCharacteristicsSprite()
        {
            var icon = new SpriteTarget();

            Host.Enable(new CharacteristicIconView().Set("_table", _sprites).Set("_characteristic", _speed).Set("_icon", icon));

            Assert.Same(_speedIcon, icon.Value);
        }

        [Fact]
        public void IconViewKeepsItsSpriteWithoutTableOrEntry()
        {
            var old = new Sprite();
            var icon = new SpriteTarget { Value = old };

            // Unlike the UI's sprite view, the icon view keeps the old sprite when it has no table
            // or when the table has no entry for the characteristic.
            Host.Enable(new CharacteristicIconView().Set("_characteristic", _speed).Set("_icon", icon));
            Host.Enable(new CharacteristicIconView().Set("_table", _sprites).Set("_characteristic", _armor).Set("_icon", icon));

            Assert.Same(old, icon.Value);
        }

        [Fact]
        public void LinkSetterGivesItsTriggerTheCharacteristic()
        {
            Host.Enable(new CharacteristicLinkSetter().Set("_characteristic", _armor).Set("_link", _link));

            Assert.Same(_armor, _link.Context);
        }

        [Fact]
        public void BridgeShowsTheReferencedCharacteristicOnEachElement()
        {
            EnableBridge();

            Assert.Same(_speedIcon, _sprite.Value);
            Assert.Equal("Vitesse", _text.Value);
            Assert.Same(_speed, _link.Context);
            Assert.Same(_speed, Assert.IsType<CharacteristicVariable>(_variable.Variable).Value);
        }

        [Fact]
        public void SelectingAnotherUpdatesAllAndKeepsTheVariableObject()
        {
            var existing = new CharacteristicVariable();
            _variable.Variable = existing;
            EnableBridge();

            // Armor has no sprite or text entry, so the UI's views clear their targets to null,
            // while a CharacteristicVariable already in place is kept and only its Value changes.
            _ui.Select(_armor);

            Assert.Null(_sprite.Value);
            Assert.Null(_text.Value);
            Assert.Same(_armor, _link.Context);
            Assert.Same(existing, _variable.Variable);
            Assert.Same(_armor, existing.Value);
        }

        [Fact]
        public void ListShowsOneItemPerEntryWithSeparators()
        {
            // Three entries give two separators, placed only between items, and a repeated
            // characteristic is shown again.
            Assert.Equal(new[] { "Speed", "|", "Armor", "|", "Speed" }, EnableList(new PoolableTransform(), _speed, _armor, _speed));
        }

        [Fact]
        public void ListHasNoSeparatorWithoutItsPrefab()
        {
            // A null separator prefab gives no separators at all.
            Assert.Equal(new[] { "Speed", "Armor" }, EnableList(null, _speed, _armor));
        }
    }
}
