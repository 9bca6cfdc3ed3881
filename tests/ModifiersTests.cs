/*
 * Checks how a Modifiers set of asset modifiers and runtime modifiers changes a stat's base value,
 * and how sets are combined, copied, pooled, looked up and turned into text. Each test builds
 * assets with Host.Asset and fills their private fields with the chained Set calls. It then reads
 * the result through Stats.Get, ToString or a descriptor. Asset modifiers apply first, in the
 * order they were added, and runtime ones after them, as the worked totals below trace step by
 * step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEditor;
using Xunit;
using static Rentetor.MetalSlug.Characteristics.ModifierImplementation;
using static Rentetor.MetalSlug.Characteristics.ModifierImplementation.EModifierOperation;

namespace Rentetor.MetalSlug.Characteristics.Tests
{
    /// <summary>
    /// Stats under modifiers, modifier sets, and the texts of modifiers (J2 to J5); one class, as
    /// the modifier sets share one pool.
    /// </summary>
    public class ModifiersTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test gets its own two
        /// characteristics; their asset names are the texts that ToString and the descriptors
        /// print.
        /// </summary>
        private readonly Characteristic _speed = Host.Asset<Characteristic>("Speed");
        private readonly Characteristic _armor = Host.Asset<Characteristic>("Armor");

        private static ModifierImplementation Step(EModifierOperation operation, float value)
            => new ModifierImplementation(operation, value);

        /// <summary>
        /// The asset name becomes the modifier's UniqueId, which the table lookup and the clone
        /// test rely on; the steps run in array order.
        /// </summary>
        private CharacteristicModifier Modifier(string name, List<Characteristic> impacted, params ModifierImplementation[] implementations)
            => Host.Asset<CharacteristicModifier>(name)
                .Set("_impactedCharacteristics", impacted)
                .Set("_implementations", implementations);

        private CharacteristicModifier SpeedModifier(params ModifierImplementation[] implementations)
            => Modifier("Boost", new List<Characteristic> { _speed }, implementations);

        /// <summary>
        /// Keys and values are parallel lists, so speed's base value sits at the same index as
        /// speed.
        /// </summary>
        private Stats SpeedStats(int speed)
            => Host.Asset<Stats>()
                .Set("_keys", new List<Characteristic> { _speed })
                .Set("_values", new List<int> { speed });

        [Fact]
        public void StatIsItsBaseUnderAssetAndRuntimeModifiers()
        {
            // Base 4, then the asset steps +2 and x3 give 18, then the runtime -1 gives 17.
            var modifiers = new Modifiers();
            modifiers.Add(SpeedModifier(Step(Add, 2), Step(Multiply, 3)));
            modifiers.Add(new RuntimeModifier(_speed, Substract, 1));

            Assert.Equal(17, SpeedStats(4).Get(_speed, modifiers));
        }

        [Fact]
        public void ModifiersApplyInListOrderThenRuntimeOnes()
        {
            // The runtime +1 is added first but applied last: 4+2=6, x3=18, the second asset's x2
            // gives 36, then +1 gives 37; applied first it would give 42.
            var modifiers = new Modifiers();
            modifiers.Add(new RuntimeModifier(_speed, Add, 1));
            modifiers.Add(SpeedModifier(Step(Add, 2), Step(Multiply, 3)));
            modifiers.Add(SpeedModifier(Step(Multiply, 2)));

            Assert.Equal(37, SpeedStats(4).Get(_speed, modifiers));
        }

        [Fact]
        public void MissingBaseIsZeroUnlistedKeepsItsValueAndNullSetGivesBase()
        {
            // Armor has no base entry, so it starts at 0: with the set, 0+2=2 then x3=6; with only
            // the runtime +3, 3. Speed is impacted by nothing here and keeps 4, and a null set
            // gives the base, or 0 when there is no base.
            var stats = SpeedStats(4);
            var modifiers = new Modifiers();
            modifiers.Add(Modifier("Plate", new List<Characteristic> { _armor }, Step(Add, 2)));
            modifiers.Add(new RuntimeModifier(_armor, Multiply, 3));
            var runtimeOnly = new Modifiers();
            runtimeOnly.Add(new RuntimeModifier(_armor, Add, 3));

            Assert.Equal(6, stats.Get(_armor, modifiers));
            Assert.Equal(3, stats.Get(_armor, runtimeOnly));
            Assert.Equal(4, stats.Get(_speed, modifiers));
            Assert.Equal(4, stats.Get(_speed, null));
            Assert.Equal(0, stats.Get(_armor, null));
        }

        /// <summary>
        /// 10+2.5, 10-0.5 and 10x1.25 are expected as 12, 10 and 12, and 10 div 4 as 3, while
        /// SetBaseValue ignores the 10; the texts are what ToString prints for each operation.
        /// </summary>
        [Theory]
        [InlineData(Add, 2.5f, 12, "+2.5")]
        [InlineData(Substract, 0.5f, 10, "-0.5")]
        [InlineData(Multiply, 1.25f, 12, "x1.25")]
        [InlineData(Divide, 4f, 3, "div4")]
        [InlineData(SetBaseValue, 7f, 7, "set 7")]
        public void EachOperationRoundsAndNamesItself(EModifierOperation operation, float value, int expected, string text)
        {
            var step = Step(operation, value);

            Assert.Equal(expected, step.GetModifiedValue(10));
            Assert.Equal(text, step.ToString());
        }

        [Fact]
        public void SetAddedTwiceAppliesTwiceAndOneRemovalTakesOneCopy()
        {
            // The same set goes in twice: asset steps first, 4+2+2=8, then both runtime x2 steps
            // give 32; one Remove takes out a single copy, leaving 4+2=6, then x2=12.
            var set = new Modifiers();
            set.Add(SpeedModifier(Step(Add, 2)));
            set.Add(new RuntimeModifier(_speed, Multiply, 2));
            var stats = SpeedStats(4);
            var total = new Modifiers();

            total.Add(set);
            total.Add(set);
            Assert.Equal(32, stats.Get(_speed, total));
            total.Remove(set);
            Assert.Equal(12, stats.Get(_speed, total));
        }

        [Fact]
        public void ContainsLooksAtAssetModifiersOnlyAndFillGivesThem()
        {
            // Contains compares asset modifiers only. A set with only runtime ones counts as
            // contained, but a distinct asset with the same name and steps does not, so the match
            // is by object, not by content. Fill copies out the asset modifiers alone.
            var boost = SpeedModifier(Step(Add, 2));
            var set = new Modifiers();
            set.Add(boost);
            var runtimeOnly = new Modifiers();
            runtimeOnly.Add(new RuntimeModifier(_speed, Add, 1));
            var other = new Modifiers();
            other.Add(SpeedModifier(Step(Add, 2)));
            var filled = new List<CharacteristicModifier>();

            set.Fill(filled);

            Assert.True(set.Contains(runtimeOnly));
            Assert.False(set.Contains(other));
            Assert.Equal(new[] { boost }, filled);
        }

        [Fact]
        public void PoolCopiesASetOrAListAndGivesItBackEmpty()
        {
            // Pool returns a copy holding both kinds, 4+2+1=7. Dispose empties it and hands it
            // back, so the next Pool, here from a list, returns that same object. A disposed copy
            // must not be kept, since it can come back holding other modifiers; the list copy
            // gives 4+2=6.
            var boost = SpeedModifier(Step(Add, 2));
            var set = new Modifiers();
            set.Add(boost);
            set.Add(new RuntimeModifier(_speed, Add, 1));
            var stats = SpeedStats(4);

            var copy = set.Pool();
            Assert.Equal(7, stats.Get(_speed, copy));
            copy.Dispose();
            Assert.True(copy.IsNullOrEmpty());

            using var fromList = new List<CharacteristicModifier> { boost }.Pool();
            Assert.Same(copy, fromList);
            Assert.Equal(6, stats.Get(_speed, fromList));
        }

        [Fact]
        public void NullSetIsEmptyAndClearsAndASheetMakesItsSet()
        {
            // IsNullOrEmpty and Clear accept a null set without throwing; a sheet whose list is
            // null still gives a set, and the same one on each read.
            Modifiers none = null;
            var set = new Modifiers();
            set.Add(new RuntimeModifier(_speed, Add, 1));
            var sheet = Host.Asset<ModifiersSheet>().Set("_modifiers", null);

            Assert.True(none.IsNullOrEmpty());
            none.Clear();
            Assert.False(set.IsNullOrEmpty());
            set.Clear();
            Assert.True(set.IsNullOrEmpty());
            Assert.NotNull(sheet.GetModifiers);
            Assert.Same(sheet.GetModifiers, sheet.GetModifiers);
        }

        [Fact]
        public void TableFindsAModifierByIdSkippingNullEntries()
        {
            // The null entry is passed over rather than read, and an unknown id gives null instead
            // of throwing.
            var boost = SpeedModifier(Step(Add, 2));
            var table = Host.Asset<CharacteristicModifiersTable>()
                .Set("_entries", new List<CharacteristicModifier> { null, boost });

            Assert.Same(boost, table.GetModifier("Boost"));
            Assert.Null(table.GetModifier("Unknown"));
        }

        [Fact]
        public void ModifierTextAndItsClone()
        {
            // Characteristic names are joined with an underscore, steps are joined the same way,
            // and a space separates the two parts. The clone keeps the UniqueId and copies the
            // characteristic list into a new list with equal content. It shares the
            // implementations array, so a step changed through one shows in the other.
            var modifier = Modifier("Boost", new List<Characteristic> { _speed, _armor }, Step(Add, 2), Step(Multiply, 3));

            var clone = modifier.Clone();

            Assert.Equal("Speed_Armor +2_x3", modifier.ToString());
            Assert.Equal("Boost", clone.UniqueId);
            Assert.Equal(modifier.Impacted, clone.Impacted);
            Assert.NotSame(modifier.Impacted, clone.Impacted);
            Assert.Same(modifier.Implementations, clone.Implementations);
        }

        [Fact]
        public void EmptyModifierTexts()
        {
            // With nothing impacted and no steps, the text names both lacks; a step whose
            // _modifications field is null prints its own lack.
            Assert.Equal("NO CHARACTERISTIC NO MODIFICATION", Host.Asset<CharacteristicModifier>().ToString());
            Assert.Equal("NO MODIFICATION", Step(Add, 1).Set("_modifications", null).ToString());
        }

        [Fact]
        public void DescriptionFormatsEachAssetModifier()
        {
            // The format's {0} takes each characteristic name, names are joined by an underscore,
            // and the given separator goes between modifiers.
            var descriptor = Host.Asset<ModifiersDescriptor>().Set("_format._text", "<b>{0}</b>");
            var set = new Modifiers();
            set.Add(Modifier("Boost", new List<Characteristic> { _speed, _armor }, Step(Add, 2)));
            set.Add(Modifier("Plate", new List<Characteristic> { _armor }, Step(Multiply, 3)));

            Assert.Equal("<b>Speed</b>_<b>Armor</b> +2 | <b>Armor</b> x3", descriptor.GetDescription(set, " | ").Description);
        }

        [Fact]
        public void DescriptionLogsNullEntriesAndLeavesOutRuntimeModifiers()
        {
            // A null entry leaves an empty piece before the first separator and writes an error,
            // the runtime modifier adds nothing, and an asset with no fields set prints its empty
            // text. Console.Error is swapped to catch that message and restored in finally, so a
            // failed assertion can't leave later tests writing into this StringWriter.
            var set = new Modifiers();
            set.Add((CharacteristicModifier)null);
            set.Add(SpeedModifier(Step(Add, 2)));
            set.Add(Host.Asset<CharacteristicModifier>());
            set.Add(new RuntimeModifier(_speed, Add, 1));
            var error = new StringWriter();
            var standardError = Console.Error;
            Console.SetError(error);
            try
            {
                Assert.Equal(" | Speed +2 | NO CHARACTERISTIC NO MODIFICATION",
                    Host.Asset<ModifiersDescriptor>().GetDescription(set, " | ").Description);
            }
            finally
            {
                Console.SetError(standardError);
            }
            Assert.Contains("null CharacteristicModifier", error.ToString());
        }
    }
}
