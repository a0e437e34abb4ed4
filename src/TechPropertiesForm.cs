using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using TechEditor_Provoke.Properties;

namespace TechEditor_Provoke {
    // Form for changing properties of techs
    public partial class TechPropertiesForm : Form {
        /// <summary>
        /// Slot numbers into importantBytes and into the rawHex2 rows; WriteToRom pairs the two
        /// arrays by position, so both must use the same order.
        /// </summary>
        public static int MP_INDEX = 0;
        public static int TARGET_INDEX = 1;
        public static int STATUS_INDEX = 2;
        public static int TECH_TYPE_INDEX = 3;
        public static int MAGIC_TYPE_INDEX = 4;
        public static int HIT_PERCENT_ONE_INDEX = 5;
        public static int HIT_PERCENT_TWO_INDEX = 6;
        public static int UNKNOWN_BYTE_6_INDEX = 7;
        public static int DAMAGE_DIVIDER_INDEX = 8;
        public static int UNKNOWN_BYTE_8_INDEX = 9;
        public static int DAMAGE_ADDER_INDEX = 10;
        public static int ATTACK_MAGIC_POWER_INDEX = 11;
        public static int ATTACK_PHYSICAL_POWER_INDEX = 12;
        public static int UNKNOWN_BYTE_12_INDEX = 13;

        /// <summary>
        /// Byte counts for each field; the target field is the only one that spans two bytes.
        /// </summary>
        private static int MP_BYTE_LENGTH = 1;
        private static int TARGET_BYTE_LENGTH = 2;
        private static int STATUS_BYTE_LENGTH = 1;
        private static int TECH_TYPE_BYTE_LENGTH = 1;
        private static int MAGIC_TYPE_LENGTH = 1;
        public static int UNKNOWN_BYTE_4_LENGTH = 1;
        public static int UNKNOWN_BYTE_5_LENGTH = 1;
        public static int UNKNOWN_BYTE_6_LENGTH = 1;
        public static int UNKNOWN_BYTE_7_LENGTH = 1;
        public static int UNKNOWN_BYTE_8_LENGTH = 1;
        public static int UNKNOWN_BYTE_9_LENGTH = 1;
        public static int ATTACK_MAGIC_POWER_LENGTH = 1;
        public static int ATTACK_PHYSICAL_POWER_LENGTH = 1;
        public static int UNKNOWN_BYTE_12_LENGTH = 1;

        // Current Rom we're editing
        private string currentRom;
        // Object that parses bytes of rom and can be shown in the property grid
        private TechEditor_Provoke.Properties.TechPropertiesObject propertyObject;
        // Array of start indexes and length of all the important bits of info
        private StartAndLength[] importantBytes;

        // Default constructor, only sets up the controls
        public TechPropertiesForm() {
            InitializeComponent();
        }

        // On startup for the form, set up PropertyGrid and Bytes we'll need to read and write
        public TechPropertiesForm(byte[] bytesOfRom, int locationOfTarget, int locationOfMP, int locationOfProperties, string theCurrentRom) {
            InitializeComponent();
            /* Order
             1. Mp cost
             2. Target
             3. Status
             4. Tech Type/Element
             5. Attack Magic Type
             6. Hit Percentage 1
             7. Hit Percentage 2 + 3/4 (Highest Nibble - Hit PErcentage, 3, both low, miss, critical)
             8. Critical 5
             9. Damage Divider
             10. Another DIvider
             11. Damage Adder
             12. Attack Magic Power
             13. Attack Physical Power
             14. Physical Divider
            */
            importantBytes = new StartAndLength[14];
            // The twelve property bytes sit back to back from locationOfProperties, while MP and
            // target come from their own separate offsets.
            importantBytes[TECH_TYPE_INDEX] = new StartAndLength(locationOfProperties, TECH_TYPE_BYTE_LENGTH);
            importantBytes[MAGIC_TYPE_INDEX] = new StartAndLength(locationOfProperties + 1, MAGIC_TYPE_LENGTH);
            importantBytes[STATUS_INDEX] = new StartAndLength(locationOfProperties + 2, STATUS_BYTE_LENGTH);
            importantBytes[HIT_PERCENT_ONE_INDEX] = new StartAndLength(locationOfProperties + 3, UNKNOWN_BYTE_4_LENGTH);
            importantBytes[HIT_PERCENT_TWO_INDEX] = new StartAndLength(locationOfProperties + 4, UNKNOWN_BYTE_5_LENGTH);
            importantBytes[UNKNOWN_BYTE_6_INDEX] = new StartAndLength(locationOfProperties + 5, UNKNOWN_BYTE_6_LENGTH);
            importantBytes[DAMAGE_DIVIDER_INDEX] = new StartAndLength(locationOfProperties + 6, UNKNOWN_BYTE_7_LENGTH);
            importantBytes[UNKNOWN_BYTE_8_INDEX] = new StartAndLength(locationOfProperties + 7, UNKNOWN_BYTE_8_LENGTH);
            importantBytes[DAMAGE_ADDER_INDEX] = new StartAndLength(locationOfProperties + 8, UNKNOWN_BYTE_9_LENGTH);
            importantBytes[ATTACK_MAGIC_POWER_INDEX] = new StartAndLength(locationOfProperties + 9, ATTACK_MAGIC_POWER_LENGTH);
            importantBytes[ATTACK_PHYSICAL_POWER_INDEX] = new StartAndLength(locationOfProperties + 10, ATTACK_PHYSICAL_POWER_LENGTH);
            importantBytes[UNKNOWN_BYTE_12_INDEX] = new StartAndLength(locationOfProperties + 11, UNKNOWN_BYTE_12_LENGTH);
            // MP and target fill slots 0 and 1 even though they are set last, because each slot is
            // chosen by its index constant.
            importantBytes[MP_INDEX] = new StartAndLength(locationOfMP, MP_BYTE_LENGTH);
            importantBytes[TARGET_INDEX] = new StartAndLength(locationOfTarget, TARGET_BYTE_LENGTH);

            currentRom = theCurrentRom;
            // The property object reads its starting values from the in-memory ROM bytes at these
            // same offsets, so it and WriteToRom agree on every location.
            propertyObject = new TechEditor_Provoke.Properties.TechPropertiesObject(bytesOfRom, importantBytes);
            propertyGrid1.SelectedObject = propertyObject;
        }

        // Write new things to rom
        private void WriteToRom(object sender, EventArgs e) {
            // Open rom to write to
            using (FileStream fs = new FileStream(currentRom, FileMode.Open, FileAccess.ReadWrite)) {
                // Row N of rawHex2 must belong to importantBytes[N]; the loop pairs them by position,
                // not by name.
                string[][] rawHexes = propertyObject.rawHex2;
                int writeIndex = 0;
                foreach (StartAndLength indexAndLength in importantBytes) {
                    // Get all the info we need to write
                    string[] currentRawHexToWrite = rawHexes[writeIndex];
                    int writeStart = indexAndLength.start;
                    int writeLength = indexAndLength.length;
                    writeDataToRom(fs, writeStart, writeLength, currentRawHexToWrite);
                    writeIndex++;
                }
            }
        }

        // Writes a certain amount of data to the rom
        static private void writeDataToRom(FileStream fs, int writeStart, int writeLength, string[] writeData) {
            // Convert strings and write length in bytes to array of bytes
            byte[] bytesToWrite = new byte[writeLength];
            // writeData may be shorter than writeLength, in which case the remaining bytes stay
            // zero and are still written; if it is longer, this throws.
            for (int i = 0; i < writeData.Length; i++) {
                // Each string must be a hex byte from 00 to FF; anything else makes Byte.Parse
                // throw, and the caller's using block still closes the stream.
                bytesToWrite[i] = Byte.Parse(writeData[i], System.Globalization.NumberStyles.HexNumber);
            }
            // Write it
            fs.Seek(writeStart, SeekOrigin.Begin);
            fs.Write(bytesToWrite, 0, bytesToWrite.Length);
        }

        // Save and close
        private void okButton_Click(object sender, EventArgs e) {
            // Saves straight to the file on disk before closing, with no confirmation step.
            WriteToRom(null, null);
            this.Close();
        }

        // Close without saving
        private void cancelButton_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
