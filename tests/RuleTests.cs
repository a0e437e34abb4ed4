/*
 * Checks the editor's rules in depth: how bytes decode into node types, the cap on adds and
 * pastes, the messages that refuse edits, write-then-reload round trips, which load revert
 * restores, and how the properties form turns values into bytes. Most tests run on a fresh window
 * and temporary ROM from Editor.Run. They read results from tree nodes, the file, or the messages
 * Answering collects. One test builds the properties form directly from the Original bytes and
 * offsets.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TechEditor_Provoke.Tests
{
    /// <summary>
    /// Decoding, the byte cap, refusals, write-back, revert and the properties dialog in depth.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void Decoding_gives_known_opcodes_their_node_unknown_ones_their_table_length_and_the_header_its_row_length()
        {
            Editor.Run(e =>
            {
                e.Open();

                // Known opcodes get their own node type, and unknown ones get a type sized by
                // their parameter count: 0x15 has two, 0x43 three, 0xC0 four, 0x01 none and 0x04
                // one.
                Assert.Equal(new[] { "AnimationHeaderNode", "LoadAnimationNode", "CallSoundNode", "UnknownCommandTwoParameters",
                    "WeaponSlashNode", "UnknownCommandThreeParameters", "UnknownCommandFourParameters", "UnknownCommandZeroParameters",
                    "UnknownCommandOneParameters", "ReturnNode" }, Enumerable.Range(0, 10).Select(i => e.Node(i).GetType().Name));
                // The nodes' bytes, read in order, equal the script followed by the first trailing
                // zero.
                Assert.Equal(Editor.Script.Concat(new byte[] { 0 }).Select(b => b.ToString("X2")),
                    Enumerable.Range(0, 10).SelectMany(i => e.Node(i).rawHex));
                // One header, eight commands and 112 Returns, one for each remaining zero byte.
                Assert.Equal(1 + 8 + 112, e.Decoded.Nodes.Count);

                e.Chooser.SelectedItem = "Slash";

                // Slash's header takes 0x18 bytes, not Cyclone's 14. Every other byte of its 200
                // is zero here and gives one Return.
                Assert.Equal(0x18, e.Node(0).rawHex.Length);
                Assert.Equal(1 + 200 - 0x18, e.Decoded.Nodes.Count);
            });
        }

        [Fact]
        public void Adding_or_pasting_past_the_tech_range_is_refused_with_a_message_and_inserts_nothing()
        {
            Editor.Run(e =>
            {
                e.Open();
                e.Select(1);
                // All 147 bytes are already used. The three-byte kind would make 150 and the
                // copied two-byte LoadAnimation 149, and both messages give 146 as the limit.
                e.Choose("Unknown 2 Parameters");
                e.Click("copy");

                var seen = Editor.Answering(() =>
                {
                    e.Get<Button>("addNodeButton").PerformClick();
                    e.Click("paste");
                });

                Assert.Equal(new[] { "After adding this node you will have 150 you can only have 146 you need to delete some ",
                    "After adding this node you will have 149 you can only have 146 you need to delete some " }, seen);
                // Nothing was inserted, so there are still 121 nodes.
                Assert.Equal(121, e.Decoded.Nodes.Count);
            });
        }

        [Fact]
        public void Deleting_the_header_editing_with_no_selection_and_properties_with_no_tech_are_refused()
        {
            Editor.Run(e =>
            {
                // Load enables the controls without picking a tech, so Properties must refuse
                // first.
                e.Load();
                var seen = Editor.Answering(() => e.Click("properties"));
                e.Chooser.SelectedItem = "Cyclone";
                // With no selection, both delete and add refuse, each with its own message.
                e.Decoded.SelectedNode = null;
                seen.AddRange(Editor.Answering(() =>
                {
                    e.Click("delete");
                    e.Get<Button>("addNodeButton").PerformClick();
                }));
                e.Select(0);
                seen.AddRange(Editor.Answering(() => e.Click("delete")));

                Assert.Equal(new[] { "Pick a tech first!", "Select the node you want to delete first",
                    "Select where you want to put it on the tree first", "You can't delete a header node!" }, seen);
                Assert.Equal(121, e.Decoded.Nodes.Count);
                Assert.Equal("AnimationHeader(90)", e.Labels[0]);
            });
        }

        [Fact]
        public void What_is_written_decodes_back_to_the_same_nodes()
        {
            Editor.Run(e =>
            {
                e.Open();
                // Three Returns are freed to make room for the three-byte unknown command.
                e.Free(3);
                e.Select(1);
                e.Choose("Unknown 2 Parameters");
                e.Get<Button>("addNodeButton").PerformClick();
                string[] written = e.Labels;

                e.Click("writeToRom");
                e.Click("reloadRom");

                // A new two-parameter unknown node shows opcode 10 with zero parameters, and every
                // label survives the write and reload.
                Assert.Equal(new[] { "LoadAnimation(03, 1A)", "Unknown10(00, 00)", "CallSound(7A, 11, 00)" }, written.Skip(1).Take(3));
                Assert.Equal(written, e.Labels);
            });
        }

        [Fact]
        public void Revert_writes_the_bytes_of_the_last_load_not_of_the_first()
        {
            Editor.Run(e =>
            {
                e.Open();
                e.Select(1);
                e.Click("delete");
                e.Click("writeToRom");
                // The reload makes the written file the last load, so revert goes back to it,
                // keeping the first deletion, and not to Original.
                e.Click("reloadRom");
                byte[] written = e.Rom;
                e.Select(1);
                e.Click("delete");

                e.Click("revertTech");

                Assert.Equal(written, e.Rom);
                Assert.Equal("CallSound(7A, 11, 00)", e.Labels[1]);
            });
        }

        [Fact]
        public void Properties_keep_the_code_before_the_hyphen_set_and_clear_one_status_bit_and_split_the_target()
        {
            // Keeps the code before a hyphen, or the whole text when there is no hyphen.
            Assert.Equal("0700", MainWindow.parseBeforeHyphen("0700-One enemy"));
            Assert.Equal("1A", MainWindow.parseBeforeHyphen("1A"));
            Editor.Run(e =>
            {
                // The form takes the bytes plus the target, MP and properties offsets, and its
                // write goes to the file at RomPath.
                TechPropertiesForm form = new TechPropertiesForm(e.Original, Editor.TargetAt, Editor.MpAt, Editor.PropertiesAt, e.RomPath);
                form.Show();
                object tech = form.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(tech);

                // Only Sleep ends up set, since Stop is set and then cleared. The byte at offset 2
                // goes from 0x40 to 0x42.
                properties["Sleep"].SetValue(tech, true);
                properties["Stop"].SetValue(tech, true);
                properties["Stop"].SetValue(tech, false);
                properties["Beserk"].SetValue(tech, false);
                properties["Confuse"].SetValue(tech, false);
                // The four-digit target code splits into the bytes 0x0B and 0x01, and the type
                // code 08 goes to offset 0.
                properties["Target"].SetValue(tech, "0B01-Enemy line");
                properties["TechType"].SetValue(tech, "08-Multi Hit");
                Editor.Press(form, "Write To Rom");
                form.Dispose();

                byte[] expected = (byte[])e.Original.Clone();
                expected[Editor.PropertiesAt + 2] = 0x42;
                expected[Editor.TargetAt] = 0x0B;
                expected[Editor.TargetAt + 1] = 0x01;
                expected[Editor.PropertiesAt] = 0x08;
                Assert.Equal(expected, e.Rom);
            });
        }

        [Fact]
        public void Properties_with_unsaved_edits_can_write_the_tree_first_and_cancel_writes_no_properties()
        {
            Editor.Run(e =>
            {
                e.Open();
                e.Select(1);
                e.Click("delete");

                // Answering Yes to the first prompt writes the tree before the form opens; Cancel
                // then drops the MP edit.
                Editor.Answering(() => e.Click("properties"), dialog =>
                {
                    if (!(dialog is TechPropertiesForm))
                    {
                        dialog.DialogResult = DialogResult.Yes;
                        return;
                    }
                    object tech = dialog.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    TypeDescriptor.GetProperties(tech)["MpCost"].SetValue(tech, "09");
                    Editor.Press(dialog, "Cancel");
                });

                byte[] rom = e.Rom;
                // MP stays 0x04, while byte 14 of the script now holds CallSound's 0x7A, because
                // the written tree no longer has LoadAnimation.
                Assert.Equal(0x04, rom[Editor.MpAt]);
                Assert.Equal(0x7A, rom[Editor.ScriptStart + 14]);
                Assert.Equal("CallSound(7A, 11, 00)", e.Labels[1]);
            });
        }
    }
}
