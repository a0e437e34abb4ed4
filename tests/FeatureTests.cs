/*
 * Drives the editor end to end, one fact per feature. Most tests get a fresh window and temporary
 * ROM from Editor.Run and open Cyclone's script. They then act through menu items, buttons or
 * property descriptors, and check tree labels, the status text or the ROM file's bytes. RunProgram
 * instead starts the real entry point on a UI thread of its own. It hands the window to the test
 * from a timer tick once the message loop is running. No state is shared between tests, since each
 * gets its own window and file, and the assembly turns off parallel runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TechEditor_Provoke.decoded;
using Xunit;

namespace TechEditor_Provoke.Tests
{
    /// <summary>
    /// One short test for each thing the editor does, from start to exit.
    /// </summary>
    public class FeatureTests
    {
        /// <summary>
        /// Runs Program.Main until a timer has handed its window to act.
        /// </summary>
        static void RunProgram(Action<MainWindow> act)
        {
            // The timer is created on the same STA thread that runs Main, so its ticks arrive
            // through the message loop Main starts. A tick that comes before the window is open
            // just returns and waits for the next one.
            Editor.OnUiThread(() =>
            {
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    MainWindow window = Application.OpenForms.OfType<MainWindow>().FirstOrDefault();
                    if (window == null)
                        return;
                    // Stopped before act, so the window is handed over once even while act runs a
                    // nested dialog loop.
                    timer.Stop();
                    act(window);
                };
                timer.Start();
                // The null argument list works only because the entry point takes no parameters.
                // The call returns when Main does, and the timer is disposed after that.
                typeof(MainWindow).Assembly.EntryPoint.Invoke(null, null);
                timer.Dispose();
            });
        }

        [Fact]
        public void Start_opens_the_main_window_with_a_disabled_tech_chooser_and_the_add_list()
        {
            // Values are copied out of the callback and checked once RunProgram has returned.
            string title = null;
            ComboBox chooser = null, addList = null;
            RunProgram(window =>
            {
                title = window.Text;
                chooser = Editor.Field<ComboBox>(window, "techChooser");
                addList = Editor.Field<ComboBox>(window, "addNodeDropDown");
                window.Close();
            });

            Assert.Equal("Tech Editor-Provoke", title);
            Assert.False(chooser.Enabled);
            Assert.Equal(new[] { "Cyclone", "Slash", "Lightning", "Spincut", "Lightning2", "Confuse", "Luminaire",
                "Aura", "Provoke", "Ice", "Cure", "Ice2", "Cure2", "Life2" }, chooser.Items.Cast<object>().Select(o => o.ToString()));
            // The add list holds 18 distinct named kinds, followed by five unknown kinds for zero
            // to four parameters, in that order.
            string[] kinds = addList.Items.Cast<object>().Select(o => o.ToString()).ToArray();
            Assert.Equal(18 + 5, kinds.Length);
            Assert.Equal(kinds.Length, kinds.Distinct().Count());
            Assert.Equal(new[] { "Unknown 0 Parameters", "Unknown 1 Parameter", "Unknown 2 Parameters", "Unknown 3 Parameters",
                "Unknown 4 Parameters" }, kinds.Skip(18));
        }

        [Fact]
        public void Load_rom_takes_the_file_from_its_dialog_and_enables_the_controls()
        {
            Editor.Run(e =>
            {
                // Mono's dialog falls back to the Desktop when the folder it remembers is gone, and refuses a Desktop that is missing.
                System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                // Answering records the dialog's title, Open, because the file dialog is not a
                // message box. The handler types the ROM path into the one combo box that is still
                // empty, the file name box, and presses Open.
                var seen = Editor.Answering(() => e.Click("loadRom"), dialog =>
                {
                    dialog.Controls.OfType<ComboBox>().Single(box => box.Text == "").Text = e.RomPath;
                    Editor.Press(dialog, "Open");
                });

                Assert.Equal(new[] { "Open" }, seen);
                Assert.Equal(e.RomPath, e.Get<string>("currentRomPath"));
                Assert.True(e.Chooser.Enabled);
                Assert.True(e.AddList.Enabled);
                Assert.True(e.Get<Button>("addNodeButton").Enabled);
            });
        }

        [Fact]
        public void Picking_a_tech_decodes_its_script_into_the_trees()
        {
            Editor.Run(e =>
            {
                // Cyclone's 35 script bytes give nine nodes, and each of the remaining 112 zero
                // bytes gives one Return(00), so all 147 bytes count as used.
                e.Open();

                Assert.Equal(new[] { "AnimationHeader(90)", "LoadAnimation(03, 1A)", "CallSound(7A, 11, 00)", "Unknown15(01, 02)",
                    "WeaponSlash" }, e.Labels.Take(5));
                Assert.Equal("Return(00)", e.Labels.Last());
                Assert.Equal(e.Decoded.Nodes.Count, e.Hex.Nodes.Count);
                Assert.Equal("900102030405060708090A0B0C0D", e.Hex.Nodes[0].Text);
                Assert.Equal("7A1100", e.Hex.Nodes[2].Text);
                Assert.Equal("Using 147 Bytes out of 147", e.Status);
            });
        }

        [Fact]
        public void Selecting_a_node_shows_it_in_the_grid_and_marks_its_hex_line()
        {
            Editor.Run(e =>
            {
                e.Open();
                e.Select(2);

                Assert.Same(e.Node(2), e.Get<PropertyGrid>("propertyGrid1").SelectedObject);
                Assert.Equal(Color.Yellow, e.Hex.Nodes[2].BackColor);
                GridItem root = e.Get<PropertyGrid>("propertyGrid1").SelectedGridItem;
                while (root.Parent != null)
                    root = root.Parent;
                // Grid items sit under category items, so labels are gathered one level below the
                // root. They are sorted so that category order doesn't matter.
                Assert.Equal(new[] { "Sound", "Unknonwn", "Variant" }, root.GridItems.Cast<GridItem>()
                    .SelectMany(category => category.GridItems.Cast<GridItem>()).Select(item => item.Label).OrderBy(label => label));

                // Selecting the last hex line scrolls the hex tree, and the decoded tree's top
                // node must follow it. The NotEqual check proves the scroll really happened.
                e.Hex.SelectedNode = e.Hex.Nodes[e.Hex.Nodes.Count - 1];
                Assert.NotEqual(0, e.Hex.TopNode.Index);
                Assert.Equal(e.Hex.TopNode.Index, e.Decoded.TopNode.Index);
            });
        }

        [Fact]
        public void Editing_a_node_through_its_property_descriptor_changes_its_bytes_and_label()
        {
            Editor.Run(e =>
            {
                e.Open();
                e.Select(1);
                DecodedNode node = e.Node(1);
                PropertyDescriptor animation = TypeDescriptor.GetProperties(node)["Animation"];
                // Standard values hold a code, a hyphen and a name; the second one, 01-walk, is
                // stored as its code 01.
                string walk = animation.Converter.GetStandardValues().Cast<string>().ElementAt(1);

                animation.SetValue(node, walk);
                TypeDescriptor.GetProperties(node)["Variant"].SetValue(node, "02");

                Assert.Equal("01-walk", walk);
                // Variant is the first byte and Animation the second, so 03 1A becomes 02 01.
                Assert.Equal(new[] { "02", "01" }, node.rawHex);
                Assert.Equal("LoadAnimation(02, 01)", node.Text);
            });
        }

        [Fact]
        public void Add_node_inserts_a_copy_of_the_chosen_kind_after_the_selection_by_button_and_by_key()
        {
            Editor.Run(e =>
            {
                e.Open();
                // The script already fills all 147 bytes, so four trailing Returns are deleted to
                // make room for two two-byte SetSpeed nodes. That is why the count is 147 again
                // after both inserts.
                e.Free(4);
                e.Select(1);
                e.Choose("SetSpeed");

                e.Get<Button>("addNodeButton").PerformClick();
                // Raising OnKeyPress directly on the decoded tree takes the key path, which adds
                // the chosen kind just as the button does.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(e.Decoded, new object[] { new KeyPressEventArgs('a') });

                // Both inserts land right after the selected LoadAnimation, and each is a separate
                // object, not the add list's template.
                Assert.Equal(new[] { "LoadAnimation(03, 1A)", "SetSpeed(00)", "SetSpeed(00)", "CallSound(7A, 11, 00)" }, e.Labels.Skip(1).Take(4));
                Assert.NotSame(e.Node(2), e.Node(3));
                Assert.NotSame(e.AddList.SelectedItem, e.Node(2));
                Assert.Equal("Using 147 Bytes out of 147", e.Status);
            });
        }

        [Fact]
        public void Delete_node_removes_the_selected_node()
        {
            Editor.Run(e =>
            {
                e.Open();
                e.Select(1);

                // LoadAnimation is two bytes, so usage drops from 147 to 145.
                e.Click("delete");

                Assert.Equal(new[] { "AnimationHeader(90)", "CallSound(7A, 11, 00)" }, e.Labels.Take(2));
                Assert.Equal("Using 145 Bytes out of 147", e.Status);
            });
        }

        [Fact]
        public void Copy_keeps_the_node_as_it_was_and_paste_inserts_it_after_the_selection()
        {
            Editor.Run(e =>
            {
                e.Open();
                e.Free(2);
                e.Select(1);
                e.Click("copy");
                // Editing the source after copying shows that copy took a snapshot: the paste
                // still reads 1A while the source now reads 05.
                TypeDescriptor.GetProperties(e.Node(1))["Animation"].SetValue(e.Node(1), "05");
                // Index 3 is Unknown15, so the paste lands at index 4.
                e.Select(3);

                e.Click("paste");

                Assert.Equal(new[] { "LoadAnimation(03, 05)", "CallSound(7A, 11, 00)", "Unknown15(01, 02)", "LoadAnimation(03, 1A)",
                    "WeaponSlash" }, e.Labels.Skip(1).Take(5));
            });
        }

        [Fact]
        public void Copy_hex_puts_every_byte_of_the_script_on_the_clipboard()
        {
            Editor.Run(e =>
            {
                e.Open();

                e.Click("copyHex");

                // Each of the 147 bytes becomes two uppercase hex digits and a space, including
                // the trailing zeros and the final space.
                string expected = string.Concat(e.Original.Skip(Editor.ScriptStart).Take(Editor.ScriptLength).Select(b => b.ToString("X2") + " "));
                Assert.Equal(expected, Clipboard.GetText());
            });
        }

        [Fact]
        public void Write_to_rom_writes_the_nodes_over_the_tech_range_only()
        {
            Editor.Run(e =>
            {
                byte[] rom = e.Rom;
                // A nonzero byte just past the 35 script bytes replaces the first Return, so the
                // shift of the tail after the deletion shows in the file.
                rom[Editor.ScriptStart + Editor.Script.Length] = 0x16;
                System.IO.File.WriteAllBytes(e.RomPath, rom);
                e.Open();
                e.Select(1);
                e.Click("delete");

                e.Click("writeToRom");

                byte[] expected = (byte[])e.Original.Clone();
                // The expected range is the 14-byte header, then everything after the deleted
                // LoadAnimation moved two bytes left, then zeros to the end of the 147 bytes.
                // Bytes outside the range stay as in Original.
                byte[] shifted = Editor.Script.Take(14).Concat(Editor.Script.Skip(16)).Concat(new byte[] { 0x16 }).ToArray();
                Array.Clear(expected, Editor.ScriptStart, Editor.ScriptLength);
                shifted.CopyTo(expected, Editor.ScriptStart);
                Assert.Equal(expected, e.Rom);
            });
        }

        [Fact]
        public void Reload_rom_decodes_the_file_again()
        {
            Editor.Run(e =>
            {
                e.Open();
                e.Select(1);
                e.Click("delete");
                // The deletion stays in memory only, and the file is changed underneath the
                // window, so reload has to read the file again.
                byte[] rom = e.Rom;
                rom[Editor.ScriptStart + Editor.Script.Length] = 0x70;
                System.IO.File.WriteAllBytes(e.RomPath, rom);

                e.Click("reloadRom");

                // The deleted LoadAnimation is back, and the 0x70 written after the script decodes
                // at node 9.
                Assert.Equal("LoadAnimation(03, 1A)", e.Labels[1]);
                Assert.Equal("ShowSprite()", e.Labels[9]);
            });
        }

        [Fact]
        public void Revert_tech_writes_back_the_bytes_of_the_last_load()
        {
            Editor.Run(e =>
            {
                e.Open();
                e.Select(1);
                e.Click("delete");
                // Writing first makes the file differ from the bytes that were loaded, so revert
                // has something to undo.
                e.Click("writeToRom");

                e.Click("revertTech");

                Assert.Equal(e.Original, e.Rom);
                Assert.Equal("LoadAnimation(03, 1A)", e.Labels[1]);
            });
        }

        [Fact]
        public void Properties_dialog_reads_the_tech_and_ok_writes_it_then_the_window_reloads()
        {
            Editor.Run(e =>
            {
                e.Open();
                e.Select(1);
                // The unsaved deletion makes Properties ask first whether to write the tree. The
                // handler answers No, so the deletion never reaches the file.
                e.Click("delete");
                string mp = null, target = null, type = null;
                bool poison = false;

                var seen = Editor.Answering(() => e.Click("properties"), dialog =>
                {
                    if (!(dialog is TechPropertiesForm))
                    {
                        dialog.DialogResult = DialogResult.No;
                        return;
                    }
                    object tech = dialog.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(tech);
                    // These reads show the bytes the Editor seeded; the two-byte target 07 00
                    // reads as four hex digits.
                    mp = (string)properties["MpCost"].GetValue(tech);
                    target = (string)properties["Target"].GetValue(tech);
                    type = (string)properties["TechType"].GetValue(tech);
                    poison = (bool)properties["Poison"].GetValue(tech);
                    properties["MpCost"].SetValue(tech, "09");
                    properties["MagicDamage"].SetValue(tech, "7F");
                    Editor.Press(dialog, "OK (Save)");
                });

                Assert.Equal(new[] { "Do you want to write to the rom first? (If not your changes will be lost)", "TechPropertiesForm" }, seen);
                Assert.Equal("04", mp);
                Assert.Equal("0700", target);
                Assert.Equal("03", type);
                Assert.True(poison);
                byte[] expected = (byte[])e.Original.Clone();
                expected[Editor.MpAt] = 0x09;
                // Only the two edited bytes change. The window then reloads, so LoadAnimation
                // shows again.
                expected[Editor.PropertiesAt + 9] = 0x7F;
                Assert.Equal(expected, e.Rom);
                Assert.Equal("LoadAnimation(03, 1A)", e.Labels[1]);
            });
        }

        [Fact]
        public void Exit_ends_the_program()
        {
            // RunProgram returns only after Main ends, and after that no MainWindow may remain
            // open.
            RunProgram(window => Editor.Field<ToolStripMenuItem>(window, "exitToolStripMenuItem").PerformClick());

            Assert.Empty(Application.OpenForms.OfType<MainWindow>());
        }
    }
}
