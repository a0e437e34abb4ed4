using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using TechEditor_Provoke.decoded;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TechEditor_Provoke.Tests
{
    /// <summary>
    /// A MainWindow over a small ROM of the test's own, in a temporary folder, driven through the
    /// window's own controls and menu items.
    /// </summary>
    class Editor : IDisposable
    {
        // Cyclone's row of the offset table.
        public const int ScriptStart = 919817, ScriptLength = 147, TargetAt = 793293, PropertiesAt = 794955, MpAt = 795964;
        public static readonly byte[] Script = {
            0x90, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, // header, 0x0E bytes
            0x03, 0x1A,             // LoadAnimation(03, 1A)
            0x7A, 0x11, 0x00,       // CallSound(7A, 11, 00)
            0x15, 0x01, 0x02,       // unknown, three bytes
            0x7C,                   // WeaponSlash
            0x43, 0x01, 0x02, 0x03, // unknown, four bytes
            0xC0, 1, 2, 3, 4,       // unknown, five bytes
            0x01,                   // unknown, one byte
            0x04, 0x09,             // unknown, two bytes
        };                          // the zeros after it decode as Return(00)
        public static readonly byte[] Properties = { 0x03, 0x01, 0x40, 0x64, 0, 0, 0x10, 0, 0x20, 0x30, 0x40, 0 };

        public readonly string RomPath = Path.Combine(Path.GetTempPath(), "tech-" + Guid.NewGuid().ToString("N") + ".smc");
        public readonly byte[] Original = new byte[922680];
        public readonly MainWindow Window;

        Editor()
        {
            Script.CopyTo(Original, ScriptStart);
            Properties.CopyTo(Original, PropertiesAt);
            Original[TargetAt] = 0x07;
            Original[MpAt] = 0x04;
            File.WriteAllBytes(RomPath, Original);
            Window = new MainWindow();
            Window.Show();
        }

        /// <summary>
        /// Runs body on a UI thread of its own, with a fresh window and ROM.
        /// </summary>
        public static void Run(Action<Editor> body)
        {
            OnUiThread(() =>
            {
                using (Editor editor = new Editor())
                    body(editor);
            });
        }

        public static void OnUiThread(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the UI thread did not finish");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// What loadRom does once its file dialog answers.
        /// </summary>
        public void Load()
        {
            typeof(MainWindow).GetField("currentRomPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Window, RomPath);
            typeof(MainWindow).GetMethod("enableEverything", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Window, null);
        }

        public void Open(string tech = "Cyclone")
        {
            Load();
            Chooser.SelectedItem = tech;
        }

        public static T Field<T>(MainWindow window, string field) => (T)typeof(MainWindow).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
        public T Get<T>(string field) => Field<T>(Window, field);
        public TreeView Decoded => Get<TreeView>("decodedTree");
        public TreeView Hex => Get<TreeView>("hexTree");
        public ComboBox Chooser => Get<ComboBox>("techChooser");
        public ComboBox AddList => Get<ComboBox>("addNodeDropDown");
        public string Status => Get<ToolStripStatusLabel>("animationBytesUsed").Text;
        public DecodedNode Node(int index) => (DecodedNode)Decoded.Nodes[index];
        public string[] Labels => Decoded.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        public byte[] Rom => File.ReadAllBytes(RomPath);

        public void Click(string menuItem) => Get<ToolStripMenuItem>(menuItem + "ToolStripMenuItem").PerformClick();

        public static void Press(Form form, string button) => form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();

        public void Select(int index) => Decoded.SelectedNode = Decoded.Nodes[index];

        public void Choose(string kind) => AddList.SelectedItem = AddList.Items.Cast<object>().First(item => item.ToString() == kind);

        /// <summary>
        /// Deletes trailing Return(00) nodes through Edit > Delete Node, to make room for bytes.
        /// </summary>
        public void Free(int bytes)
        {
            for (int i = 0; i < bytes; i++)
            {
                Select(Decoded.Nodes.Count - 1);
                Click("delete");
            }
        }

        /// <summary>
        /// Runs action while a timer answers each modal dialog that opens: answer gets the dialog,
        /// and with no answer it is cancelled. Returns each dialog's message, or its title when it
        /// is not a message box.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer = null)
        {
            List<string> seen = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!dialog.Modal || !dialog.Visible || !handled.Add(dialog))
                        continue;
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    seen.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
                    if (answer != null)
                        answer(dialog);
                    else
                        dialog.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        public void Dispose()
        {
            Window.Dispose();
            File.Delete(RomPath);
        }
    }
}
