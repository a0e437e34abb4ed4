/*
 * Represents a three-byte command whose meaning is not decoded, holding an editable opcode and
 * then two raw parameter bytes in rawHex. The Variant, Parameter1 and Parameter2 properties map to
 * slots 0, 1 and 2, and each setter rebuilds the tree label so it tracks the bytes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.decoded {
    class UnknownCommandTwoParameters : DecodedNode {
        [CategoryAttribute("Hacking"),
            DescriptionAttribute("You're venturing into unknown terriroty"),
            Browsable(true),
            TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.UnkonwnThreeByteCommands))]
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


        // Copy node
        public override DecodedNode makeCopy() {
            // All three bytes are passed, so the copy keeps a changed opcode and owns a new array.
            return new UnknownCommandTwoParameters(rawHex[0], rawHex[1], rawHex[2]);
        }

        // To string
        public override String ToString() {
            // The fixed name is shared by every opcode; Text carries the actual bytes.
            return "Unknown 2 Parameters";
        }

        // Constructors
        public UnknownCommandTwoParameters(string theVariant, string param1, string param2) {
            rawHex = new String[3];
            rawHex[0] = theVariant;
            rawHex[1] = param1;
            rawHex[2] = param2;
            setLabel();
        }

        /// <summary>
        /// The default opcode is 10, the first entry in the three-byte list, with two zeroed
        /// parameters.
        /// </summary>
        public UnknownCommandTwoParameters() {
            rawHex = new String[3];
            rawHex[0] = "10";
            rawHex[1] = "00";
            rawHex[2] = "00";
            setLabel();
        }

        // Label is the name on the branch in tree
        private void setLabel() {
            // For example, bytes 10, 0A, 0B give the label "Unknown10(0A, 0B)".
            String toLabel = "Unknown" + rawHex[0] + "(" + rawHex[1] + ", " + rawHex[2] + ")";
            this.Text = toLabel;
        }
    }
}
