/*
 * Represents a four-byte command whose meaning is not decoded: rawHex holds an editable opcode
 * followed by three raw parameter bytes. Each property maps to one fixed slot, 0 to 3, and every
 * setter rebuilds the tree label so it shows all four bytes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.decoded {
    class UnknownCommandThreeParameters : DecodedNode {
        [CategoryAttribute("Hacking"),
            DescriptionAttribute("You're venturing into unknown terriroty"),
            Browsable(true),
            TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.UnkonwnFourByteCommands))]
        // Basically the opcode
        public string Variant {
            get { return rawHex[0]; }
            set {
                rawHex[0] = value;
                setLabel();
            }
        }
        [CategoryAttribute("Hacking"),
            DescriptionAttribute("You're venturing into unknown terriroty"),
            Browsable(true),
            TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
        // First parameter
        public string Parameter1 {
            get { return rawHex[1]; }
            set {
                rawHex[1] = value;
                setLabel();
            }
        }

        [CategoryAttribute("Hacking"),
            DescriptionAttribute("You're venturing into unknown terriroty"),
            Browsable(true),
            TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
        // Second parameter
        public string Parameter2 {
            get { return rawHex[2]; }
            set {
                rawHex[2] = value;
                setLabel();
            }
        }

        [CategoryAttribute("Hacking"),
            DescriptionAttribute("You're venturing into unknown terriroty"),
            Browsable(true),
            TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
        // Third parameter
        public string Parameter3 {
            get { return rawHex[3]; }
            set {
                rawHex[3] = value;
                setLabel();
            }
        }

        // Copy node
        public override DecodedNode makeCopy() {
            // Passes all four bytes, so the copy keeps the current opcode instead of falling back
            // to 13, and it gets its own array.
            return new UnknownCommandThreeParameters(rawHex[0], rawHex[1], rawHex[2], rawHex[3]);
        }

        // To string
        public override String ToString() {
            // Returns a fixed name shared by every opcode; the opcode itself shows only in Text.
            return "Unknown 3 Parameters";
        }

        // Constructors
        public UnknownCommandThreeParameters(string theVariant, string param1, string param2, string param3) {
            rawHex = new String[4];
            rawHex[0] = theVariant;
            rawHex[1] = param1;
            rawHex[2] = param2;
            rawHex[3] = param3;
            setLabel();
        }

        /// <summary>
        /// Starts with opcode 13, a four-byte command, and zeroed parameters.
        /// </summary>
        public UnknownCommandThreeParameters() {
            rawHex = new String[4];
            rawHex[0] = "13";
            rawHex[1] = "00";
            rawHex[2] = "00";
            rawHex[3] = "00";
            setLabel();
        }

        // Label is the name on the branch in tree
        private void setLabel() {
            // The opcode is joined directly onto "Unknown", so bytes 13, 01, 02, 03 give
            // "Unknown13(01, 02, 03)".
            String toLabel = "Unknown" + rawHex[0] + "(" + rawHex[1] + ", " + rawHex[2] + ", " + rawHex[3] + ")";
            this.Text = toLabel;
        }
    }
}
