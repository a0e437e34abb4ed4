/*
 * Represents a one-byte command whose meaning is not decoded, holding only an editable opcode in
 * rawHex. The Variant setter rewrites that byte and rebuilds the tree label.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.decoded {
    class UnknownCommandZeroParameters : DecodedNode {
        [CategoryAttribute("Hacking"),
            DescriptionAttribute("You're venturing into unknown terriroty"),
            Browsable(true),
            TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.UnkonwnOneByteCommands))]
        // Basically the opcode
        public string Variant {
            get { return rawHex[0]; }
            set {
                rawHex[0] = value;
                setLabel();
            }
        }

        // Copy node
        public override DecodedNode makeCopy() {
            // Copies the current opcode into a new node with its own one-entry array.
            return new UnknownCommandZeroParameters(rawHex[0]);
        }

        // To string
        public override String ToString() {
            return "Unknown 0 Parameters";
        }

        // Constructors
        public UnknownCommandZeroParameters(string theVariant) {
            rawHex = new String[1];
            rawHex[0] = theVariant;
            setLabel();
        }

        /// <summary>
        /// Defaults to opcode 00, so the label starts as "Unknown00()".
        /// </summary>
        public UnknownCommandZeroParameters() {
            rawHex = new String[1];
            rawHex[0] = "00";
            setLabel();
        }

        // Label is the name on the branch in tree
        private void setLabel() {
            // The parentheses stay empty because the command carries no parameters; for example,
            // opcode 4A gives "Unknown4A()".
            String toLabel = "Unknown" + rawHex[0] + "()";
            this.Text = toLabel;
        }
    }
}
