/*
 * Edits the animation script of one chosen tech inside a ROM file. Picking a tech reads the whole
 * file and slices out that tech's byte range. The range is split into a header node and one tree
 * node per command, shown in decodedTree beside a parallel hexTree. Commands are matched first
 * against the knownCommands templates and otherwise by the per-opcode lengths in allCommands. Add,
 * paste and delete change the tree, refresh rebuilds the hex view and byte count, WriteToRom packs
 * the nodes back into the same file region, and WriteBackupToRom restores the bytes captured at
 * the last load.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using TechEditor_Provoke.decoded;

namespace TechEditor_Provoke
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Positions inside each per-tech int[] table below; MainWindow reads the current table
        /// only through these indices. The header start entry is 0 in every table shown, which
        /// parseAnimationHeaderNode depends on.
        /// </summary>
        static int HEADER_START_INDEX = 0;
        static int HEADER_END_INDEX = 1;
        static int START_BYTE_INDEX = 2;
        static int END_BYTE_INDEX = 3;
        /// <summary>
        /// Read only for the number shown in addNode's rejection message; the limit addNode
        /// actually tests is writeLength.
        /// </summary>
        static int MAX_BYTES_INDEX = 4;
        /// <summary>
        /// This entry and the two after it are read only to build TechPropertiesForm in
        /// ShowProperties.
        /// </summary>
        static int TARGET_INDEX = 5;
        static int PROPERTIES_INDEX = 6;
        static int MPCOST_INDEX = 7;

        /// <summary>
        /// Per-tech tables laid out by the index constants above. Entries 2 and 3 bound the
        /// inclusive byte range of the file that is edited: for this table 919963 - 919817 + 1 =
        /// 147 bytes. Entry 1 is where commands start inside that range, so here bytes 0 to 13 form
        /// the header and parsing of commands begins at 14.
        /// </summary>
        static int[] cyclone = { 0, 0x0E, 919817, 919963, 0x92, 793293, 794955, 795964 };
        static int[] slash = { 0, 0x18, 919964, 920163, 0xC7, 793295, 794967, 795965 };
        static int[] lightning = { 0, 0x16, 920164, 920497, 0x14D, 793297, 794979, 795966 };
        static int[] spincut = { 0, 0x08, 920498, 920723, 0xe1, 793299, 794991, 795967 };
        static int[] lightning2 = { 0, 0x1c, 920724, 921089, 0x16D, 793301, 795003, 795968 };
        static int[] life  = { 0, 0x10, 921090, 921237, 0x93, 793303, 795015, 795969 };
        static int[] confuse = { 0, 0x10, 921238, 921487, 0xF9, 793305, 795027, 795970 };
        static int[] luminaire = { 0, 0x0C, 921488, 921558, 0x46, 793307, 795039, 795971 };
        static int[] aura = { 0, 0x10, 921559, 921710, 0x87, 793309, 795051, 795972 };
        static int[] provoke = { 0, 0x0C, 921711, 921770, 0x2F, 793311, 795063, 795973 };
        static int[] ice = { 0, 0x12, 921910, 922066, 0x9c, 793313, 795075, 795974 };
        static int[] cure_marle = { 0, 0x12, 921771, 921909, 0x8A, 793315, 795087, 795975 };
        static int[] haste = { 0, 0x0C, 922067, 922172, 0x69, 793317, 795099, 795976 };
        static int[] ice2 = { 0, 0x14, 922337, 922461, 0x7C, 793319, 795111, 795977 };
        static int[] cure2_marle = { 0, 0x12, 922173, 922336, 0xA3, 793321, 795123, 795978 };
        static int[] life2 = { 0, 0x16, 922462, 922679, 0xD9, 793323, 795135, 795979 };

        /// <summary>
        /// Opcode text to template node. Keys must be two uppercase hex digits to match what
        /// convertSpecifiedBytesToHex produces. The same instances fill the add-node list, and
        /// parseKnownBytes overwrites their rawHex while parsing.
        /// </summary>
        Dictionary<string, DecodedNode> knownCommands;
        /// <summary>
        /// Node stored by the Edit copy item; null until something is copied, which keeps Paste
        /// from doing anything.
        /// </summary>
        DecodedNode copyNode;
        /// <summary>
        /// Indexed directly by opcode byte. initAllCommandLengths fills all 256 slots, so any
        /// parsed byte finds an entry.
        /// </summary>
        CommandAndLength[] allCommands = new CommandAndLength[256];
        /// <summary>
        /// Tech name to its table; its keys are the only items put into techChooser.
        /// </summary>
        Dictionary<string, int[]> editableTechs;
        /// <summary>
        /// Set by loadRom; every load, write and revert reopens the file from this path instead of
        /// holding it open.
        /// </summary>
        string currentRomPath;
        /// <summary>
        /// Whole-file copy taken by the last loadCurrentRom; WriteToRom writes to the file only and
        /// does not update this array.
        /// </summary>
        byte[] bytesOfRom;
        /// <summary>
        /// Set by grid changes, adds and deletes, and cleared by either write; only ShowProperties
        /// reads it.
        /// </summary>
        bool isDirty;  
        string[] hexOfTech;
        /// <summary>
        /// Hex snapshot of the tech's region at load, written back as-is by WriteBackupToRom.
        /// </summary>
        string[] backupHexOfTech;
        /// <summary>
        /// File offset and size of the region being edited. writeLength is also the byte budget
        /// enforced by addNode and reported in the status bar.
        /// </summary>
        int writeStart;
        int writeLength;
        /// <summary>
        /// Table of the selected tech; null until techChooser fires, which ShowProperties checks
        /// for.
        /// </summary>
        int[] currentTechBytes;
        /// <summary>
        /// Total bytes of all tree nodes, header included; recomputed on every refresh and relied
        /// on by addNode to be current.
        /// </summary>
        int bytesUsed = 0;

        public MainWindow()
        {
            InitializeComponent();
            // Hooks the events the designer does not wire; menu items and the add button are wired
            // in the designer half.
            propertyGrid1.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(propertyGrid1_SelectedGridItemChanged);
            this.Resize += new EventHandler(MainWindow_Resize);
            decodedTree.AfterSelect += new TreeViewEventHandler(decodedTree_AfterSelect);
            techChooser.SelectedIndexChanged += new EventHandler(techChooser_SelectedIndexChanged);
            decodedTree.KeyPress += new KeyPressEventHandler(decodedTree_KeyPress);
            hexTree.AfterSelect += new TreeViewEventHandler(hexTree_AfterSelect);
            // Lays out the controls once before the window is shown; the handler ignores its
            // sender and arguments, so nulls are fine.
            MainWindow_Resize(null, null);
            isDirty = false;
            // Order matters: knownCommands must exist before createAddNodeDropDown walks it.
            // createEditableTechsHashTable fills techChooser, which stays disabled until a ROM
            // path is chosen.
            initAllCommandLengths();
            createKnownCommandsHashTable();
            createEditableTechsHashTable();
            createAddNodeDropDown();
            copyNode = null;
        }

        /// <summary>
        /// Builds the name-to-table map and puts each name in techChooser. Dictionary.Add throws on
        /// a repeated name, so each tech name must be unique.
        /// </summary>
        void createEditableTechsHashTable()
        {
            editableTechs = new Dictionary<string, int[]>();
            editableTechs.Add("Cyclone", cyclone);
            editableTechs.Add("Slash", slash);
            editableTechs.Add("Lightning", lightning);
            editableTechs.Add("Spincut", spincut);
            editableTechs.Add("Lightning2", lightning2);
            editableTechs.Add("Confuse", confuse);
            editableTechs.Add("Luminaire", luminaire);
            editableTechs.Add("Aura", aura);
            editableTechs.Add("Provoke", provoke);
            editableTechs.Add("Ice", ice);
            editableTechs.Add("Cure", cure_marle);
            editableTechs.Add("Ice2", ice2);
            editableTechs.Add("Cure2", cure2_marle);
            editableTechs.Add("Life2", life2);

            foreach (string s in editableTechs.Keys)
                techChooser.Items.Add(s);
        }

        /// <summary>
        /// Fills the add-node list with the knownCommands templates, followed by one generic
        /// template per parameter count from zero to four.
        /// </summary>
        void createAddNodeDropDown()
        {
            List<String> addedNodes = new List<string>();
            foreach (DecodedNode dn in knownCommands.Values)
            {
                // Entries whose ToString text matches an earlier one are skipped, so several
                // opcodes mapped to nodes with the same text show up once.
                if(!addedNodes.Contains(dn.ToString()))
                {

                    addNodeDropDown.Items.Add(dn);
                    addedNodes.Add(dn.ToString());
                }
            }

            // These five are always added, so the list is never empty. That lets SelectedIndex 0
            // succeed and keeps SelectedItem non-null in addNodeButton_Click.
            addNodeDropDown.Items.Add(new UnknownCommandZeroParameters());
            addNodeDropDown.Items.Add(new UnknownCommandOneParameters());
            addNodeDropDown.Items.Add(new UnknownCommandTwoParameters());
            addNodeDropDown.Items.Add(new UnknownCommandThreeParameters());
            addNodeDropDown.Items.Add(new UnknownCommandFourParameters());

            addNodeDropDown.SelectedIndex = 0;
        }

        /// <summary>
        /// Opcodes with a dedicated node type. parseKnownBytes checks this map before allCommands,
        /// and the number of bytes a known command takes is its template's rawHex length, not its
        /// allCommands entry. Each key gets its own instance, even where several keys share a type.
        /// </summary>
        void createKnownCommandsHashTable()
        {
            knownCommands = new Dictionary<string, DecodedNode>();
            knownCommands.Add("03", new LoadAnimationNode());
            knownCommands.Add("02", new LoadAnimationNode());
            knownCommands.Add("06", new LoadAnimationNode());
            knownCommands.Add("26", new LoadStaticAnimation());
            knownCommands.Add("12", new SendToTargetNode());
            knownCommands.Add("85", new SetAngleNode());
            knownCommands.Add("A8", new SetSpeedNode());
            knownCommands.Add("33", new SetXOfSpriteNode());
            knownCommands.Add("19", new TeleportNode());
            knownCommands.Add("71", new HideSpriteNode());
            knownCommands.Add("70", new ShowSpriteNode());
            knownCommands.Add("1B", new LoadSpriteLocationNode());
            knownCommands.Add("7A", new CallSoundNode());
            knownCommands.Add("78", new CallSoundNode());
            knownCommands.Add("7C", new WeaponSlashNode());
            knownCommands.Add("61", new PalleteMorph());
            knownCommands.Add("20", new PauseNode());
            knownCommands.Add("00", new ReturnNode());
            knownCommands.Add("36", new ReturnNode());
            knownCommands.Add("72", new SetFacingNode());
            knownCommands.Add("24", new StartSectionNode());
            knownCommands.Add("1E", new SuperCommandNode());
        }

        /// <summary>
        /// Each entry is named by the opcode it is stored under, so a decoded command keeps the
        /// opcode actually read; the length counts the opcode.
        /// </summary>
        void initAllCommandLengths()
        {
            allCommands[0x00] = new CommandAndLength("00", 1);
            allCommands[0x01] = new CommandAndLength("01", 1);
            allCommands[0x02] = new CommandAndLength("02", 2);
            allCommands[0x03] = new CommandAndLength("03", 2);
            allCommands[0x04] = new CommandAndLength("04", 2);
            allCommands[0x05] = new CommandAndLength("05", 2);
            allCommands[0x06] = new CommandAndLength("06", 2);
            allCommands[0x07] = new CommandAndLength("07", 1);
            allCommands[0x08] = new CommandAndLength("08", 1);
            allCommands[0x09] = new CommandAndLength("09", 1);
            allCommands[0x0A] = new CommandAndLength("0A", 1);
            allCommands[0x0B] = new CommandAndLength("0B", 1);
            allCommands[0x0C] = new CommandAndLength("0C", 1);
            allCommands[0x0D] = new CommandAndLength("0D", 2);
            allCommands[0x0E] = new CommandAndLength("0E", 1);
            allCommands[0x0F] = new CommandAndLength("0F", 1);
            allCommands[0x10] = new CommandAndLength("10", 3);
            allCommands[0x11] = new CommandAndLength("11", 1);
            allCommands[0x12] = new CommandAndLength("12", 2);
            allCommands[0x13] = new CommandAndLength("13", 4);
            allCommands[0x14] = new CommandAndLength("14", 2);
            allCommands[0x15] = new CommandAndLength("15", 3);
            allCommands[0x16] = new CommandAndLength("16", 1);
            allCommands[0x17] = new CommandAndLength("17", 1);
            allCommands[0x18] = new CommandAndLength("18", 1);
            allCommands[0x19] = new CommandAndLength("19", 3);
            allCommands[0x1A] = new CommandAndLength("1A", 1);
            allCommands[0x1B] = new CommandAndLength("1B", 2);
            allCommands[0x1C] = new CommandAndLength("1C", 2);
            allCommands[0x1D] = new CommandAndLength("1D", 1);
            allCommands[0x1E] = new CommandAndLength("1E", 2);
            allCommands[0x1F] = new CommandAndLength("1F", 1);
            allCommands[0x20] = new CommandAndLength("20", 2);
            allCommands[0x21] = new CommandAndLength("21", 1);
            allCommands[0x22] = new CommandAndLength("22", 2);
            allCommands[0x23] = new CommandAndLength("23", 2);
            allCommands[0x24] = new CommandAndLength("24", 2);
            allCommands[0x25] = new CommandAndLength("25", 2);
            allCommands[0x26] = new CommandAndLength("26", 3);
            allCommands[0x27] = new CommandAndLength("27", 1);
            allCommands[0x28] = new CommandAndLength("28", 1);
            allCommands[0x29] = new CommandAndLength("29", 1);
            allCommands[0x2A] = new CommandAndLength("2A", 1);
            allCommands[0x2B] = new CommandAndLength("2B", 1);
            allCommands[0x2C] = new CommandAndLength("2C", 1);
            allCommands[0x2D] = new CommandAndLength("2D", 1);
            allCommands[0x2E] = new CommandAndLength("2E", 1);
            allCommands[0x2F] = new CommandAndLength("2F", 1);
            allCommands[0x30] = new CommandAndLength("30", 3);
            allCommands[0x31] = new CommandAndLength("31", 2);
            allCommands[0x32] = new CommandAndLength("32", 2);
            allCommands[0x33] = new CommandAndLength("33", 2);
            allCommands[0x34] = new CommandAndLength("34", 2);
            allCommands[0x35] = new CommandAndLength("35", 1);
            allCommands[0x36] = new CommandAndLength("36", 1);
            allCommands[0x37] = new CommandAndLength("37", 2);
            allCommands[0x38] = new CommandAndLength("38", 1);
            allCommands[0x39] = new CommandAndLength("39", 1);
            allCommands[0x3A] = new CommandAndLength("3A", 3); 
            allCommands[0x3B] = new CommandAndLength("3B", 2);
            allCommands[0x3C] = new CommandAndLength("3C", 2);
            allCommands[0x3D] = new CommandAndLength("3D", 2);
            allCommands[0x3E] = new CommandAndLength("3E", 2);
            allCommands[0x3F] = new CommandAndLength("3F", 2);
            allCommands[0x40] = new CommandAndLength("40", 2);
            allCommands[0x41] = new CommandAndLength("41", 3);
            allCommands[0x42] = new CommandAndLength("42", 2);
            allCommands[0x43] = new CommandAndLength("43", 4);
            allCommands[0x44] = new CommandAndLength("44", 1);
            allCommands[0x45] = new CommandAndLength("45", 2);
            allCommands[0x46] = new CommandAndLength("46", 2);
            allCommands[0x47] = new CommandAndLength("47", 2); 
            allCommands[0x48] = new CommandAndLength("48", 2);
            allCommands[0x49] = new CommandAndLength("49", 3);
            allCommands[0x4A] = new CommandAndLength("4A", 1);
            allCommands[0x4B] = new CommandAndLength("4B", 1);
            allCommands[0x4C] = new CommandAndLength("4C", 1);
            allCommands[0x4D] = new CommandAndLength("4D", 1);
            allCommands[0x4E] = new CommandAndLength("4E", 1);
            allCommands[0x4F] = new CommandAndLength("4F", 1);
            allCommands[0x50] = new CommandAndLength("50", 1);
            allCommands[0x51] = new CommandAndLength("51", 1);
            allCommands[0x52] = new CommandAndLength("52", 1);
            allCommands[0x53] = new CommandAndLength("53", 1);
            allCommands[0x54] = new CommandAndLength("54", 1);
            allCommands[0x55] = new CommandAndLength("55", 1);
            allCommands[0x56] = new CommandAndLength("56", 1);
            allCommands[0x57] = new CommandAndLength("57", 1);
            allCommands[0x58] = new CommandAndLength("58", 1);
            allCommands[0x59] = new CommandAndLength("59", 1);
            allCommands[0x5A] = new CommandAndLength("5A", 1);
            allCommands[0x5B] = new CommandAndLength("5B", 1);
            allCommands[0x5C] = new CommandAndLength("5C", 1);
            allCommands[0x5D] = new CommandAndLength("5D", 1);
            allCommands[0x5E] = new CommandAndLength("5E", 1);
            allCommands[0x5F] = new CommandAndLength("5F", 1);
            allCommands[0x60] = new CommandAndLength("60", 2);
            allCommands[0x61] = new CommandAndLength("61", 4);
            allCommands[0x62] = new CommandAndLength("62", 4);
            allCommands[0x63] = new CommandAndLength("63", 4);
            allCommands[0x64] = new CommandAndLength("64", 4);
            allCommands[0x65] = new CommandAndLength("65", 1);
            allCommands[0x66] = new CommandAndLength("66", 1);
            allCommands[0x67] = new CommandAndLength("67", 1);
            allCommands[0x68] = new CommandAndLength("68", 1);
            allCommands[0x69] = new CommandAndLength("69", 2);
            allCommands[0x6A] = new CommandAndLength("6A", 1);
            allCommands[0x6B] = new CommandAndLength("6B", 2);
            allCommands[0x6C] = new CommandAndLength("6C", 3);
            allCommands[0x6D] = new CommandAndLength("6D", 1);
            allCommands[0x6E] = new CommandAndLength("6E", 1);
            allCommands[0x6F] = new CommandAndLength("6F", 1);
            allCommands[0x70] = new CommandAndLength("70", 1);
            allCommands[0x71] = new CommandAndLength("71", 1);
            allCommands[0x72] = new CommandAndLength("72", 2);
            allCommands[0x73] = new CommandAndLength("73", 2);
            allCommands[0x74] = new CommandAndLength("74", 2);
            allCommands[0x75] = new CommandAndLength("75", 1);
            allCommands[0x76] = new CommandAndLength("76", 3);
            allCommands[0x77] = new CommandAndLength("77", 2);
            allCommands[0x78] = new CommandAndLength("78", 2);
            allCommands[0x79] = new CommandAndLength("79", 2);
            allCommands[0x7A] = new CommandAndLength("7A", 3);
            allCommands[0x7B] = new CommandAndLength("7B", 3);
            allCommands[0x7C] = new CommandAndLength("7C", 1);
            allCommands[0x7D] = new CommandAndLength("7D", 1);
            allCommands[0x7E] = new CommandAndLength("7E", 1);
            allCommands[0x7F] = new CommandAndLength("7F", 1);
            allCommands[0x80] = new CommandAndLength("80", 3);
            allCommands[0x81] = new CommandAndLength("81", 2);
            allCommands[0x82] = new CommandAndLength("82", 2);
            allCommands[0x83] = new CommandAndLength("83", 2);
            allCommands[0x84] = new CommandAndLength("84", 2);
            allCommands[0x85] = new CommandAndLength("85", 2);
            allCommands[0x86] = new CommandAndLength("86", 1);
            allCommands[0x87] = new CommandAndLength("87", 1);
            allCommands[0x88] = new CommandAndLength("88", 1);
            allCommands[0x89] = new CommandAndLength("89", 1);
            allCommands[0x8A] = new CommandAndLength("8A", 1);
            allCommands[0x8B] = new CommandAndLength("8B", 1);
            allCommands[0x8C] = new CommandAndLength("8C", 1);
            allCommands[0x8D] = new CommandAndLength("8D", 1);
            allCommands[0x8E] = new CommandAndLength("8E", 1);
            allCommands[0x8F] = new CommandAndLength("8F", 1);
            allCommands[0x90] = new CommandAndLength("90", 1);
            allCommands[0x91] = new CommandAndLength("91", 1);
            allCommands[0x92] = new CommandAndLength("92", 1);
            allCommands[0x93] = new CommandAndLength("93", 1);
            allCommands[0x94] = new CommandAndLength("94", 1);
            allCommands[0x95] = new CommandAndLength("95", 1);
            allCommands[0x96] = new CommandAndLength("96", 1);
            allCommands[0x97] = new CommandAndLength("97", 1);
            allCommands[0x98] = new CommandAndLength("98", 3);
            allCommands[0x99] = new CommandAndLength("99", 1);
            allCommands[0x9A] = new CommandAndLength("9A", 3);
            allCommands[0x9B] = new CommandAndLength("9B", 1);
            allCommands[0x9C] = new CommandAndLength("9C", 3);
            allCommands[0x9D] = new CommandAndLength("9D", 1);
            allCommands[0x9E] = new CommandAndLength("9E", 1);
            allCommands[0x9F] = new CommandAndLength("9F", 1);
            allCommands[0xA0] = new CommandAndLength("A0", 1);
            allCommands[0xA1] = new CommandAndLength("A1", 1);
            allCommands[0xA2] = new CommandAndLength("A2", 1);
            allCommands[0xA3] = new CommandAndLength("A3", 1);
            allCommands[0xA4] = new CommandAndLength("A4", 3);
            allCommands[0xA5] = new CommandAndLength("A5", 1);
            allCommands[0xA6] = new CommandAndLength("A6", 1);
            allCommands[0xA7] = new CommandAndLength("A7", 1);
            allCommands[0xA8] = new CommandAndLength("A8", 2);
            allCommands[0xA9] = new CommandAndLength("A9", 2);
            allCommands[0xAA] = new CommandAndLength("AA", 1);
            allCommands[0xAB] = new CommandAndLength("AB", 1);
            allCommands[0xAC] = new CommandAndLength("AC", 1);
            allCommands[0xAD] = new CommandAndLength("AD", 1);
            allCommands[0xAE] = new CommandAndLength("AE", 1);
            allCommands[0xAF] = new CommandAndLength("AF", 1);
            allCommands[0xB0] = new CommandAndLength("B0", 1);
            allCommands[0xB1] = new CommandAndLength("B1", 1);
            allCommands[0xB2] = new CommandAndLength("B2", 1);
            allCommands[0xB3] = new CommandAndLength("B3", 1);
            allCommands[0xB4] = new CommandAndLength("B4", 1);
            allCommands[0xB5] = new CommandAndLength("B5", 1);
            allCommands[0xB6] = new CommandAndLength("B6", 1);
            allCommands[0xB7] = new CommandAndLength("B7", 1);
            allCommands[0xB8] = new CommandAndLength("B8", 1);
            allCommands[0xB9] = new CommandAndLength("B9", 1);
            allCommands[0xBA] = new CommandAndLength("BA", 1);
            allCommands[0xBB] = new CommandAndLength("BB", 1);
            allCommands[0xBC] = new CommandAndLength("BC", 1);
            allCommands[0xBD] = new CommandAndLength("BD", 1);
            allCommands[0xBE] = new CommandAndLength("BE", 1);
            allCommands[0xBF] = new CommandAndLength("BF", 1);
            // C0 and C2 are the only five-byte entries, so only they reach the four-parameter
            // branch of parseKnownBytes.
            allCommands[0xC0] = new CommandAndLength("C0", 5);
            allCommands[0xC1] = new CommandAndLength("C1", 4);
            allCommands[0xC2] = new CommandAndLength("C2", 5);
            allCommands[0xC3] = new CommandAndLength("C3", 4);
            allCommands[0xC4] = new CommandAndLength("C4", 3);
            allCommands[0xC5] = new CommandAndLength("C5", 2);
            allCommands[0xC6] = new CommandAndLength("C6", 1);
            allCommands[0xC7] = new CommandAndLength("C7", 1);
            allCommands[0xC8] = new CommandAndLength("C8", 1);
            allCommands[0xC9] = new CommandAndLength("C9", 1);
            allCommands[0xCA] = new CommandAndLength("CA", 1);
            allCommands[0xCB] = new CommandAndLength("CB", 1);
            allCommands[0xCC] = new CommandAndLength("CC", 1);
            allCommands[0xCD] = new CommandAndLength("CD", 1);
            allCommands[0xCE] = new CommandAndLength("CE", 1);
            allCommands[0xCF] = new CommandAndLength("CF", 1);
            allCommands[0xD0] = new CommandAndLength("D0", 1);
            allCommands[0xD1] = new CommandAndLength("D1", 1);
            allCommands[0xD2] = new CommandAndLength("D2", 2);
            allCommands[0xD3] = new CommandAndLength("D3", 1);
            allCommands[0xD4] = new CommandAndLength("D4", 1);
            allCommands[0xD5] = new CommandAndLength("D5", 1);
            allCommands[0xD6] = new CommandAndLength("D6", 1);
            allCommands[0xD7] = new CommandAndLength("D7", 3);
            allCommands[0xD8] = new CommandAndLength("D8", 4);
            allCommands[0xD9] = new CommandAndLength("D9", 2);
            allCommands[0xDA] = new CommandAndLength("DA", 2);
            allCommands[0xDB] = new CommandAndLength("DB", 1);
            allCommands[0xDC] = new CommandAndLength("DC", 1);
            allCommands[0xDD] = new CommandAndLength("DD", 1);
            allCommands[0xDE] = new CommandAndLength("DE", 1);
            allCommands[0xDF] = new CommandAndLength("DF", 1);
            allCommands[0xE0] = new CommandAndLength("E0", 1);
            allCommands[0xE1] = new CommandAndLength("E1", 1);
            allCommands[0xE2] = new CommandAndLength("E2", 1);
            allCommands[0xE3] = new CommandAndLength("E3", 1);
            allCommands[0xE4] = new CommandAndLength("E4", 1);
            allCommands[0xE5] = new CommandAndLength("E5", 1);
            allCommands[0xE6] = new CommandAndLength("E6", 1);
            allCommands[0xE7] = new CommandAndLength("E7", 1);
            allCommands[0xE8] = new CommandAndLength("E8", 1);
            allCommands[0xE9] = new CommandAndLength("E9", 1);
            allCommands[0xEA] = new CommandAndLength("EA", 1);
            allCommands[0xEB] = new CommandAndLength("EB", 1);
            allCommands[0xEC] = new CommandAndLength("EC", 1);
            allCommands[0xED] = new CommandAndLength("ED", 1);
            allCommands[0xEE] = new CommandAndLength("EE", 1);
            allCommands[0xEF] = new CommandAndLength("EF", 1);
            allCommands[0xF0] = new CommandAndLength("F0", 1);
            allCommands[0xF1] = new CommandAndLength("F1", 1);
            allCommands[0xF2] = new CommandAndLength("F2", 1);
            allCommands[0xF3] = new CommandAndLength("F3", 1);
            allCommands[0xF4] = new CommandAndLength("F4", 1);
            allCommands[0xF5] = new CommandAndLength("F5", 1);
            allCommands[0xF6] = new CommandAndLength("F6", 1);
            allCommands[0xF7] = new CommandAndLength("F7", 1);
            allCommands[0xF8] = new CommandAndLength("F8", 1);
            allCommands[0xF9] = new CommandAndLength("F9", 1);
            allCommands[0xFA] = new CommandAndLength("FA", 1);
            allCommands[0xFB] = new CommandAndLength("FB", 1);
            allCommands[0xFC] = new CommandAndLength("FC", 1);
            allCommands[0xFD] = new CommandAndLength("FD", 1);
            allCommands[0xFE] = new CommandAndLength("FE", 1);
            allCommands[0xFF] = new CommandAndLength("FF", 1);

        }

        /// <summary>
        /// Only records the chosen path and enables the editors; nothing is read until a tech is
        /// picked, which calls loadCurrentRom.
        /// </summary>
        void loadRom()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "SMC Files | *.smc";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                currentRomPath = ofd.FileName;
                enableEverything();
            }
        }

        /// <summary>
        /// Requires both currentRomPath and currentTechBytes to be set; otherwise the FileStream
        /// constructor or the table index throws. Every call rebuilds the tree from the file, so
        /// edits not yet written are dropped.
        /// </summary>
        void loadCurrentRom()
        {
            decodedTree.Nodes.Clear();
            FileStream fs = new FileStream(currentRomPath, FileMode.Open, FileAccess.ReadWrite);
            int length = (int)fs.Length;

            BinaryReader br = new BinaryReader(fs);
            // Reads the whole file so convertSpecifiedBytesToHex can index it by absolute file
            // offset.
            bytesOfRom = br.ReadBytes(length);
            // Closing the reader also closes fs, so the file is released before parsing starts.
            br.Close();
           
            string[] hex = convertSpecifiedBytesToHex(currentTechBytes[START_BYTE_INDEX], currentTechBytes[END_BYTE_INDEX]);
            this.hexOfTech = hex;
            // Snapshot used by revert. It is retaken on every load, so Revert Tech restores the
            // bytes as of the most recent load, not the first one.
            this.backupHexOfTech = (string[])hex.Clone();
            // The header goes in first so it sits at index 0. addNode only inserts after a
            // selection and DeleteNode refuses headers, so it stays first. Commands are parsed
            // from the header-end value to the last slice index, for example 14 to 146 for the
            // cyclone table.
            parseAnimationHeaderNode(hex, currentTechBytes[HEADER_START_INDEX], currentTechBytes[HEADER_END_INDEX]);
            parseKnownBytes(hex, currentTechBytes[HEADER_END_INDEX], hex.Length - 1);
            this.writeStart = currentTechBytes[START_BYTE_INDEX];
            // Inclusive range size, for example 919963 - 919817 + 1 = 147 for the cyclone table;
            // the same value sizes the write buffers and the byte budget.
            this.writeLength = currentTechBytes[END_BYTE_INDEX] - currentTechBytes[START_BYTE_INDEX]+1;
            refresh();
            fs.Close();
        }

        /// <summary>
        /// Turns on the controls the designer starts disabled, once a ROM path exists.
        /// </summary>
        void enableEverything()
        {
            addNodeButton.Enabled = true;
            addNodeDropDown.Enabled = true;
            deleteToolStripMenuItem.Enabled = true;
            copyHexToolStripMenuItem.Enabled = true;
            propertiesToolStripMenuItem.Enabled = true;
            writeToRomToolStripMenuItem.Enabled = true;
            techChooser.Enabled = true;
        }

        void CountUsedBytes()
        {
            bytesUsed = 0;
            // Counts every node, the header included, so the header's bytes count against
            // writeLength.
            foreach (DecodedNode dn in decodedTree.Nodes)
                bytesUsed += dn.rawHex.Length;

            animationBytesUsed.Text = "Using " + bytesUsed + " Bytes out of " + writeLength;
        }

        /// <summary>
        /// Returns the text before the first hyphen, or the whole string if there is none:
        /// "Slash-2" gives "Slash", "-x" gives "", and "abc" gives "abc".
        /// </summary>
        public static string parseBeforeHyphen(string value)
        {
            int hyphenIndex = value.IndexOf('-');
            string parsed = "";

            if (hyphenIndex != -1)
                parsed = value.Substring(0, hyphenIndex);
            else
                parsed = value;
            return parsed;
        }

        //----------------Events--------------------

        private void MainWindow_Resize(object sender, EventArgs e)
        {
            int height = this.Height;
            int width = this.Width;

            //All Distances used
            int margin = 15;
            

            // Five margins are reserved (left, two gaps, right, plus one spare), and the rest is
            // split into three equal columns. For a width of 800: 800 - 75 = 725, giving columns
            // 241 wide at x = 15, 271 and 527.
            width -= margin * 5;

            int treeWidth = width / 3;
            // Leaves room for the menu strip plus four status-strip heights below the panes.
            int treeHeight = height - (4 * statusStrip1.Height) - menuStrip1.Height;
            
            int menu = menuStrip1.Height;

            label1.Location = new Point(margin, menuStrip1.Height);
            techChooser.Location = new Point(margin + label1.Width + margin, menu);
            addNodeDropDown.Location = new Point(techChooser.Location.X + techChooser.Width + margin, menu);
            addNodeButton.Location = new Point(addNodeDropDown.Location.X + addNodeDropDown.Width + margin, menu);

            propertyGrid1.Width = treeWidth;
            decodedTree.Width = treeWidth;
            hexTree.Width = treeWidth;

            propertyGrid1.Height = treeHeight;
            decodedTree.Height = treeHeight;
            hexTree.Height = treeHeight;

            int top = label1.Location.Y + label1.Height + margin;
            propertyGrid1.Location = new Point(margin, top);
            decodedTree.Location = new Point(margin + propertyGrid1.Width + margin, top);
            hexTree.Location = new Point(margin + propertyGrid1.Width + margin + decodedTree.Width + margin, top);
        }

        /// <summary>
        /// Grid edits reach the hex column and byte count only through this event, so an edited
        /// value shows up once the user selects another grid item.
        /// </summary>
        private void propertyGrid1_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            isDirty = true;
            refresh();
        }

        private void decodedTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The refresh runs first because it rebuilds hexTree; this drops any earlier yellow
            // highlight before the new one is set.
            refresh();
            propertyGrid1.SelectedObject = e.Node;
            // Works because refresh adds exactly one hex entry per decoded node, in the same
            // order, so the indexes match.
            hexTree.Nodes[e.Node.Index].BackColor = Color.Yellow;
            // Scrolls the hex pane so its top row matches the decoded pane's top row.
            hexTree.TopNode = hexTree.Nodes[decodedTree.TopNode.Index];
        }

        /// <summary>
        /// Typing A or a in the command tree acts like the Add Node button, selection check
        /// included.
        /// </summary>
        void decodedTree_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case 'A':
                    addNodeButton_Click(sender, e);
                    break;
                case 'a':
                    addNodeButton_Click(sender, e);
                    break;
                default:
                    break;
            }
        }

        void hexTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The reverse of the scroll sync in decodedTree_AfterSelect, relying on the same
            // one-to-one indexes.
            decodedTree.TopNode = decodedTree.Nodes[hexTree.TopNode.Index];
        }

        /// <summary>
        /// Selected items always come from editableTechs keys; if the text somehow does not match,
        /// the previous table is kept and reloaded. isDirty is not consulted, so unwritten edits to
        /// the previous tech are lost.
        /// </summary>
        void techChooser_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selected = techChooser.SelectedItem.ToString();
            if (editableTechs.ContainsKey(selected))
                currentTechBytes = editableTechs[selected];
            loadCurrentRom();
        }

        /// <summary>
        /// Walks the hex slice from start to end inclusive and adds one node per command. Each
        /// branch advances i past the parameter bytes it consumes, and the loop's ++i steps past
        /// the last byte. A command whose bytes run past the slice end throws
        /// IndexOutOfRangeException.
        /// </summary>
        void parseKnownBytes(string[] hex, int start, int end)
        {
            for (int i = start; i <= end; ++i)
            {
                TreeNode newNode = new TreeNode();
                // Every slice entry is two hex digits from X2 formatting, so the parse always
                // yields a byte in 0 to 255.
                byte parsed = byte.Parse(hex[i], System.Globalization.NumberStyles.HexNumber);
                string currentByte = hex[i];

                if (knownCommands.ContainsKey(currentByte))
                {
                    // The template's rawHex is overwritten with the bytes read, then copied into
                    // the tree. Traced for a two-byte template at i = 20: k = 0 stores hex[20] and
                    // moves to 21, k = 1 stores hex[21] without moving, and the loop's ++i then
                    // lands on 22.
                    DecodedNode dn = knownCommands[currentByte];
                    for (int k = 0; k < dn.rawHex.Length; ++k)
                    {
                        dn.rawHex[k] = hex[i];
                        if (k < dn.rawHex.Length - 1)
                            i += 1;  //move to next index;
                    }
                    newNode = dn.makeCopy();
                }
                else
                {
                    // Unknown opcodes fall back to the length table, where the length includes the
                    // opcode, so length 3 means the opcode plus two parameter bytes.
                    CommandAndLength cal = allCommands[parsed];
                    string justCommand = cal.command;

                    // All allCommands lengths are 1 to 5, so one branch always replaces the
                    // placeholder TreeNode. refresh and WriteToRom cast every node to DecodedNode.
                    if (cal.length == 1)
                    {
                        newNode = new UnknownCommandZeroParameters(justCommand);
                    }
                    else if (cal.length == 2)
                    {
                        i += 1;
                        string parameter1 = hex[i];
                        newNode = new UnknownCommandOneParameters(justCommand, parameter1);
                    }
                    else if (cal.length == 3)
                    {
                        i += 1;
                        string parameter1 = hex[i];
                        i += 1;
                        string parameter2 = hex[i];
                        newNode = new UnknownCommandTwoParameters(justCommand, parameter1, parameter2);
                    }
                    else if (cal.length == 4)
                    {
                        i += 1;
                        string parameter1 = hex[i];
                        i += 1;
                        string parameter2 = hex[i];
                        i += 1;
                        string parameter3 = hex[i];
                        newNode = new UnknownCommandThreeParameters(justCommand, parameter1, parameter2, parameter3);
                    }
                    else if (cal.length == 5)
                    {
                        i += 1;
                        string parameter1 = hex[i];
                        i += 1;
                        string parameter2 = hex[i];
                        i += 1;
                        string parameter3 = hex[i];
                        i += 1;
                        string parameter4 = hex[i];
                        newNode = new UnknownCommandFourParameters(justCommand, parameter1, parameter2, parameter3, parameter4);
                    }
                }

                decodedTree.Nodes.Add(newNode);
            }
        }

        /// <summary>
        /// The header length is headerEnd - headerStart, for example 14 - 0 = 14 bytes, copied from
        /// the start of the slice.
        /// </summary>
        void parseAnimationHeaderNode(string[] hex, int headerStart, int headerEnd)
        {
            int headerLength = headerEnd - headerStart;
            string[] header = new string[headerLength];
            for (int i = 0; i < headerLength; ++i)
            {
                // Reads from index 0 of hex rather than headerStart. The two agree because every
                // table shown has 0 as its header start.
                header[i] = hex[i];
            }

            AnimationHeaderNode animationHeader = new AnimationHeaderNode(header);
            decodedTree.Nodes.Add(animationHeader);
        }

        /// <summary>
        /// Converts bytesOfRom[start..end] inclusive into two-digit uppercase hex strings, one per
        /// byte. Uppercase is what knownCommands keys expect. For example, 919817 to 919963 gives
        /// 147 strings.
        /// </summary>
        string[] convertSpecifiedBytesToHex(int start, int end)
        {
            int length = (end - start) + 1;
            string[] hex = new string[length];
            int index = 0;
            for (int i = start; i <= end; ++i)
            {
                hex[index] = bytesOfRom[i].ToString("X2");
                index++;
            }
            return hex;
        }

        public void refresh()
        {
            // Rebuilds the hex pane from scratch. Each entry is a node's bytes run together
            // without separators, so the pane stays index-aligned with decodedTree.
            hexTree.Nodes.Clear();
            foreach (TreeNode node in decodedTree.Nodes)
            {
                DecodedNode dn = (DecodedNode)node;
                StringBuilder sb = new StringBuilder();
                foreach (string hexByte in dn.rawHex)
                    sb.Append(hexByte);
                hexTree.Nodes.Add(sb.ToString());
            }

            CountUsedBytes();
        }

        /// <summary>
        /// Packs every node's bytes in tree order into a buffer of writeLength and writes it at
        /// writeStart. Bytes past the last node stay 0, so a shorter script fills the rest of the
        /// region with 00. If the nodes total more than writeLength, the array index throws before
        /// Write runs, and the file is left untouched.
        /// </summary>
        void WriteToRom()
        {
            isDirty = false;
            using (FileStream fs = new FileStream(currentRomPath, FileMode.Open, FileAccess.ReadWrite))
            {
                byte[] bytesToWrite = new byte[writeLength];
                int i = 0;
                foreach (TreeNode node in decodedTree.Nodes)
                {
                    DecodedNode dn = (DecodedNode)node;
                    foreach (string raw in dn.rawHex)
                    {
                        bytesToWrite[i] = byte.Parse(raw, System.Globalization.NumberStyles.HexNumber);
                        i++;
                    }
                }

                fs.Seek(writeStart, SeekOrigin.Begin);
                fs.Write(bytesToWrite, 0, bytesToWrite.Length);
            }
            refresh();
        }

        /// <summary>
        /// Writes the load-time snapshot back over the region and then reloads, so the tree and the
        /// snapshot both reflect what is now in the file. The snapshot has exactly writeLength
        /// entries because both come from the same start and end.
        /// </summary>
        void WriteBackupToRom()
        {
            isDirty = false;
            FileStream fs = new FileStream(currentRomPath, FileMode.Open, FileAccess.ReadWrite);

            byte[] bytesToWrite = new byte[writeLength];
            int i = 0;
            foreach (string raw in backupHexOfTech)
            {
                bytesToWrite[i] = byte.Parse(raw, System.Globalization.NumberStyles.HexNumber);
                i++;
            }

            fs.Seek(writeStart, SeekOrigin.Begin);
            fs.Write(bytesToWrite, 0, bytesToWrite.Length);
            fs.Close();
            refresh();
            loadCurrentRom();
        }

        /// <summary>
        /// Inserts a fresh copy of the chosen template rather than the template itself, since a
        /// TreeNode can sit in only one tree. Because knownCommands templates are refilled by
        /// parseKnownBytes, a known-type copy carries the bytes last parsed for that template.
        /// </summary>
        void addNodeButton_Click(object sender, EventArgs e)
        {
            if (decodedTree.SelectedNode != null)
            {
                DecodedNode template = (DecodedNode)addNodeDropDown.SelectedItem;
                addNode(template.makeCopy());
            }
            else
                MessageBox.Show("Select where you want to put it on the tree first");
        }

        void addNode(DecodedNode node)
        {
            int newNodesLength = node.rawHex.Length;
            // The budget is writeLength. With 147 available and 146 used, a two-byte node gives
            // 148 and is rejected, while a one-byte node gives 147 and fits. The message reports
            // the table's MAX_BYTES_INDEX entry as the limit.
            if (bytesUsed + newNodesLength > writeLength)
            {
                int afterAdd = bytesUsed + newNodesLength;
                int max = currentTechBytes[MAX_BYTES_INDEX];
                MessageBox.Show("After adding this node you will have " + afterAdd + " you can only have " + max + " you need to delete some ");
            }
            else
            {
                isDirty = true;
                // Inserts directly after the selection; callers check that a node is selected.
                // Since nothing is ever inserted at index 0, the header stays first.
                decodedTree.Nodes.Insert(decodedTree.SelectedNode.Index + 1, node);
                refresh();
            }
        }

        void DeleteNode()
        {
            if (decodedTree.SelectedNode != null)
            {
                TreeNode selectedNode = decodedTree.SelectedNode;
                // The header is required by the layout parseAnimationHeaderNode expects on reload,
                // so it cannot be removed.
                if (selectedNode is AnimationHeaderNode)
                    MessageBox.Show("You can't delete a header node!");
                else
                {
                    isDirty = true;
                    decodedTree.Nodes.Remove(selectedNode);
                    refresh();
                }
            }
            else
                MessageBox.Show("Select the node you want to delete first");
        }

        /// <summary>
        /// Puts every node's bytes on the clipboard, space-separated with a trailing space, for
        /// example "1E 05 00 ".
        /// </summary>
        void CopyHex()
        {
            StringBuilder sb = new StringBuilder();
            foreach (TreeNode node in decodedTree.Nodes)
            {
                DecodedNode dn = (DecodedNode)node;
                foreach (string hexByte in dn.rawHex)
                {
                    sb.Append(hexByte + " ");
                }

            }
            Clipboard.SetText(sb.ToString());
        }

        void ShowProperties()
        {
            // The Properties item is enabled once a path is chosen, possibly before any tech,
            // hence this check.
            if (currentTechBytes == null)
                MessageBox.Show("Pick a tech first!");
            else
            {
                // The form is built before the optional write below, so it receives bytesOfRom as
                // read at the last load.
                TechPropertiesForm fp = new TechPropertiesForm(bytesOfRom, currentTechBytes[TARGET_INDEX],
                    currentTechBytes[MPCOST_INDEX], currentTechBytes[PROPERTIES_INDEX], currentRomPath);

                // Answering No keeps the edits in the tree for now; they are discarded only if the
                // dialog returns OK and the reload runs.
                if (isDirty)
                {
                    DialogResult result = MessageBox.Show("Do you want to write to the rom first? (If not your changes will be lost)", "Warning", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                        WriteToRom();
                }


                // Reloads only on OK, so the tree reflects whatever the properties form changed in
                // the file.
                if (fp.ShowDialog() == DialogResult.OK)
                    loadCurrentRom();
            }
        }

        #region menuEvents

        private void loadRomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadRom();
        }

        private void writeToRomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteToRom();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exits without checking isDirty.
            Application.Exit();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteNode();
        }

        private void copyHexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyHex();
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowProperties();
        }

        private void reloadRomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reparses from the file, discarding unwritten edits and retaking the revert snapshot.
            loadCurrentRom();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stores a copy of the selection rather than the node itself, so the stored node never
            // joins the tree.
            if (decodedTree.SelectedNode != null)
                this.copyNode = ((DecodedNode)decodedTree.SelectedNode).makeCopy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (copyNode != null && decodedTree.SelectedNode != null)
            {
                // Copies again on each paste, so the stored node is never inserted and can be
                // pasted repeatedly; the usual budget check in addNode applies.
                addNode(copyNode.makeCopy());
            }
        }

        private void revertTechToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
            // Reverts without asking for confirmation and overwrites the region in the file
            // immediately.
            WriteBackupToRom();
        }

        #endregion
    }
}
