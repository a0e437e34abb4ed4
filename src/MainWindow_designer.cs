/*
 * Designer half of MainWindow. It builds the status strip with the byte counter, the three
 * side-by-side panes and the tech and node pickers, plus the File, Edit and View menus with their
 * shortcuts. Menu clicks and the Add Node button are wired to handlers in MainWindow.cs. The
 * pickers, add button, write, delete, copy-hex and properties items start disabled until
 * enableEverything runs.
 */
namespace TechEditor_Provoke
{
    partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.animationBytesUsed = new System.Windows.Forms.ToolStripStatusLabel();
            this.decodedTree = new System.Windows.Forms.TreeView();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.hexTree = new System.Windows.Forms.TreeView();
            this.addNodeDropDown = new System.Windows.Forms.ComboBox();
            this.addNodeButton = new System.Windows.Forms.Button();
            this.techChooser = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadRomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeToRomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.revertTechToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadRomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyHexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Black;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.animationBytesUsed});
            this.statusStrip1.Location = new System.Drawing.Point(0, 361);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(778, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // animationBytesUsed
            // 
            this.animationBytesUsed.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.animationBytesUsed.Name = "animationBytesUsed";
            this.animationBytesUsed.Size = new System.Drawing.Size(34, 17);
            this.animationBytesUsed.Text = "Bytes";
            // 
            // decodedTree
            // 
            this.decodedTree.Location = new System.Drawing.Point(259, 73);
            this.decodedTree.Name = "decodedTree";
            this.decodedTree.Size = new System.Drawing.Size(219, 248);
            this.decodedTree.TabIndex = 5;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Location = new System.Drawing.Point(24, 73);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(229, 248);
            this.propertyGrid1.TabIndex = 6;
            this.propertyGrid1.ToolbarVisible = false;
            // 
            // hexTree
            // 
            this.hexTree.Location = new System.Drawing.Point(509, 73);
            this.hexTree.Name = "hexTree";
            this.hexTree.Size = new System.Drawing.Size(219, 248);
            this.hexTree.TabIndex = 7;
            // 
            // addNodeDropDown
            // 
            this.addNodeDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.addNodeDropDown.Enabled = false;
            this.addNodeDropDown.FormattingEnabled = true;
            this.addNodeDropDown.Location = new System.Drawing.Point(273, 46);
            this.addNodeDropDown.Name = "addNodeDropDown";
            this.addNodeDropDown.Size = new System.Drawing.Size(121, 21);
            this.addNodeDropDown.TabIndex = 9;
            // 
            // addNodeButton
            // 
            this.addNodeButton.Enabled = false;
            this.addNodeButton.Location = new System.Drawing.Point(417, 46);
            this.addNodeButton.Name = "addNodeButton";
            this.addNodeButton.Size = new System.Drawing.Size(75, 23);
            this.addNodeButton.TabIndex = 10;
            this.addNodeButton.Text = "Add Node";
            this.addNodeButton.UseVisualStyleBackColor = true;
            this.addNodeButton.Click += new System.EventHandler(this.addNodeButton_Click);
            // 
            // techChooser
            // 
            this.techChooser.Enabled = false;
            this.techChooser.FormattingEnabled = true;
            this.techChooser.Location = new System.Drawing.Point(128, 46);
            this.techChooser.Name = "techChooser";
            this.techChooser.Size = new System.Drawing.Size(121, 21);
            this.techChooser.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(21, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Tech Chooser:";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(778, 24);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadRomToolStripMenuItem,
            this.writeToRomToolStripMenuItem,
            this.revertTechToolStripMenuItem,
            this.reloadRomToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadRomToolStripMenuItem
            // 
            this.loadRomToolStripMenuItem.Name = "loadRomToolStripMenuItem";
            this.loadRomToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.loadRomToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.loadRomToolStripMenuItem.Text = "Load Rom...";
            this.loadRomToolStripMenuItem.Click += new System.EventHandler(this.loadRomToolStripMenuItem_Click);
            // 
            // writeToRomToolStripMenuItem
            // 
            this.writeToRomToolStripMenuItem.Name = "writeToRomToolStripMenuItem";
            this.writeToRomToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.writeToRomToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.writeToRomToolStripMenuItem.Text = "Write To Rom";
            this.writeToRomToolStripMenuItem.Click += new System.EventHandler(this.writeToRomToolStripMenuItem_Click);
            // 
            // revertTechToolStripMenuItem
            // 
            this.revertTechToolStripMenuItem.Name = "revertTechToolStripMenuItem";
            this.revertTechToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.R)));
            this.revertTechToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.revertTechToolStripMenuItem.Text = "Revert Tech";
            this.revertTechToolStripMenuItem.Click += new System.EventHandler(this.revertTechToolStripMenuItem_Click);
            // 
            // reloadRomToolStripMenuItem
            // 
            this.reloadRomToolStripMenuItem.Name = "reloadRomToolStripMenuItem";
            this.reloadRomToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.reloadRomToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.reloadRomToolStripMenuItem.Text = "Reload Rom";
            this.reloadRomToolStripMenuItem.Click += new System.EventHandler(this.reloadRomToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.copyHexToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.copyToolStripMenuItem.Text = "CopyHex";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.deleteToolStripMenuItem.Text = "Delete Node";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // copyHexToolStripMenuItem
            // 
            this.copyHexToolStripMenuItem.Name = "copyHexToolStripMenuItem";
            this.copyHexToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.copyHexToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.copyHexToolStripMenuItem.Text = "CopyHex Hex";
            this.copyHexToolStripMenuItem.Click += new System.EventHandler(this.copyHexToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertiesToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.propertiesToolStripMenuItem.Text = "Properties...";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(778, 383);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.techChooser);
            this.Controls.Add(this.addNodeButton);
            this.Controls.Add(this.addNodeDropDown);
            this.Controls.Add(this.hexTree);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.decodedTree);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.ForeColor = System.Drawing.Color.Black;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainWindow";
            this.Text = "Tech Editor-Provoke";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Holds the header node first and then one DecodedNode per command; hexTree is kept
        /// index-aligned with it.
        /// </summary>
        private System.Windows.Forms.TreeView decodedTree;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.TreeView hexTree;
        /// <summary>
        /// Text rewritten by CountUsedBytes on every refresh.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel animationBytesUsed;
        private System.Windows.Forms.ComboBox addNodeDropDown;
        private System.Windows.Forms.Button addNodeButton;
        /// <summary>
        /// Selecting an item here is what reads and parses the ROM.
        /// </summary>
        private System.Windows.Forms.ComboBox techChooser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadRomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyHexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeToRomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadRomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        /// <summary>
        /// Despite its CopyHex caption, this Ctrl+C item stores a copy of the selected node for
        /// Paste; copyHexToolStripMenuItem is the one that copies bytes.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem revertTechToolStripMenuItem;
    }
}
