// The host's part: makes the assets and components as the editor would, sends them OnEnable as
// the engine would, and prints what each job of the characteristics module gives.
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Gameplay.Characteristics.Scripts;
using Rentetor.MetalSlug.Characteristics;
using Rentetor.Tools;
using Rentetor.Tools.GUI.Popups;
using Rentetor.Tools.Localization;
using Rentetor.Tools.ValueTarget;
using UnityEditor;
using UnityEngine;
using static Rentetor.MetalSlug.Characteristics.ModifierImplementation;

var speed = Asset<Characteristic>("Speed.stat").Set("_description", "How fast the unit moves.");
var armor = Asset<Characteristic>("Armor").Set("_description", "Lowers the damage taken.");
Console.WriteLine($"J1 name: {speed.DisplayName}, id: {speed.UniqueId}, description: {speed.Description}");

var stats = Asset<Stats>("Stats")
    .Set("_keys", new List<Characteristic> { speed, armor })
    .Set("_values", new List<int> { 4, 10 });
// Each step applies, in array order, to every impacted characteristic. Armor 10 gives (10 + 2) × 3
// = 36, and speed 4 gives 18 before the runtime division.
var boost = Asset<CharacteristicModifier>("Boost")
    .Set("_impactedCharacteristics", new List<Characteristic> { speed, armor })
    .Set("_implementations", new[] { new ModifierImplementation(EModifierOperation.Add, 2), new ModifierImplementation(EModifierOperation.Multiply, 3) });
// GetModifiers returns the same set on every call, so what is added here changes the sheet's own
// set.
var modifiers = Asset<ModifiersSheet>("Player").GetModifiers;
modifiers.Add(boost);
// Runtime modifiers apply after all asset modifiers, whatever order they were added in.
modifiers.Add(new RuntimeModifier(speed, EModifierOperation.Divide, 4));
Console.WriteLine($"J2 speed: {stats.Get(speed, modifiers)}, armor: {stats.Get(armor, modifiers)}");

var modifiersTable = Asset<CharacteristicModifiersTable>("Modifiers")
    .Set("_entries", new List<CharacteristicModifier> { null, boost });
// The pooled copy goes back to the pool, emptied, when the using block ends.
using (var twice = modifiers.Pool())
{
    // This puts every modifier of the set in a second time. The asset steps take speed 4 through
    // 6, 18 and 20 to 60 before the two runtime divisions.
    twice.Add(modifiers);
    Console.WriteLine($"J3 speed under the set twice: {stats.Get(speed, twice)}, holds the set: {twice.Contains(modifiers)}, "
        + $"found by id: {modifiersTable.GetModifier("Boost").UniqueId}");
}

Console.WriteLine($"J4 {boost}, clone: {boost.Clone()}");

// The format wraps each characteristic name. Runtime modifiers are left out of the description.
var modifiersDescriptor = Asset<ModifiersDescriptor>("ModifiersDescriptor").Set("_format._text", "<b>{0}</b>");
Console.WriteLine($"J5 {modifiersDescriptor.GetDescription(modifiers, " | ").Description}");

var styles = Asset<CharacteristicUpgradeStyleDescriptor>("Styles")
    .Set("_lessIsMore", new List<Characteristic> { armor })
    .Set("_upgradeStyle", "green").Set("_downgradeStyle", "red").Set("_noModificationStyle", "white");
// Armor is listed as less-is-more, so a rise of 2 gets the downgrade style, red, while speed gets
// green.
styles.TryGetStyle(speed, 2, out var speedStyle);
styles.TryGetStyle(armor, 2, out var armorStyle);
Console.WriteLine($"J6 speed +2: {speedStyle}, armor +2: {armorStyle}");

var descriptor = Asset<CharacteristicDescriptor>("CharacteristicDescriptor");
var resolver = Asset<CharacteristicLinkResolver>("Resolver").Set("_characteristics", new List<Characteristic> { speed, armor });
// Links are matched on UniqueId. "Armor" has no dot, so its id is the whole name.
resolver.TryGetValue("Armor", out var resolved);
Console.WriteLine($"J7 described: {descriptor.Contextualize(speed).Text}, link Armor: {resolved.Text}");

var nameText = new RentetorText();
Enable(new CharacteristicNameView().Set("_descriptor", descriptor).Set("_characteristic", speed).Set("_text", nameText));
Console.WriteLine($"J8 text: {nameText.Text}, link: {nameText.Link}");

var speedIcon = new Sprite { name = "speed-icon" };
var sprites = Asset<CharacteristicSpriteTable>("Sprites")
    .Set("_keys", new List<Characteristic> { speed })
    .Set("_values", new List<Sprite> { speedIcon });
var icon = new SpriteTarget();
Enable(new CharacteristicIconView().Set("_table", sprites).Set("_characteristic", speed).Set("_icon", icon));
Console.WriteLine($"J9 icon: {icon.Value.name}");

var trigger = new LinkTrigger();
Enable(new CharacteristicLinkSetter().Set("_characteristic", armor).Set("_link", trigger));
Console.WriteLine($"J10 link context: {trigger.Context}");

var texts = Asset<CharacteristicTextTable>("Texts")
    .Set("_keys", new List<Characteristic> { speed, armor })
    .Set("_values", new List<string> { "Vitesse", "Armure" });
var sprite = new SpriteTarget();
var text = new LocalizeStringValueTarget();
var link = new LinkTrigger();
var variable = new LocalizeStringVariable();
// On enable, the bridge passes the referenced characteristic to every element of this UI.
var ui = new CharacteristicUI().Set("_elements", new List<CharacteristicUiElement>
{
    new CharacteristicSpriteView().Set("_table", sprites).Set("_target", sprite),
    new CharacteristicTextView().Set("_table", texts).Set("_target", text),
    new CharacteristicLinkSetterView().Set("_link", link),
    new CharacteristicLocalizationVariableView().Set("_variable", variable),
});
var reference = Asset<CharacteristicReference>("Selected").Set("_value", speed);
Enable(new CharacteristicBridge().Set("_reference", reference).Set("_ui", ui));
Console.WriteLine($"J11 sprite: {sprite.Value.name}, text: {text.Value}, link: {link.Context}, "
    + $"variable: {((CharacteristicVariable)variable.Variable).Value}");

var list = Asset<CharacteristicList>("All").Set("_items", new List<Characteristic> { speed, armor });
// Separators go only between items, so this list shows Speed, a separator, then Armor.
var controller = new CharacteristicListController()
    .Set("_entries", list)
    .Set("_pooler._prefab", new CharacteristicControllerItem())
    .Set("_separatorPooler._prefab", new PoolableTransform());
Enable(controller);
Console.WriteLine("J12 list: " + string.Join(", ", controller.Shown.Select(shown
    => shown is CharacteristicControllerItem item ? item.Current.ToString() : "separator")));

new CharacteristicsTextSource().Set("_table", texts).TryGetValue(armor, out var armorText);
Console.WriteLine($"J13 armor text: {armorText}");

// Assets are made with CreateInstance and named here. A characteristic reads its display name and
// id from this name, so "Speed.stat" shows as Speed with the id Speed.stat.
static T Asset<T>(string name) where T : ScriptableObject, new()
{
    var asset = ScriptableObject.CreateInstance<T>();
    asset.name = name;
    return asset;
}

// The views do their work in OnEnable, so a view's target can only be read after this call.
static void Enable(Component component) => component.SendMessage("OnEnable");
