/*
 * Represents a three-byte teleport command with fixed opcode 19 followed by X and Y bytes. Both
 * coordinates are stored as the hex strings given, with no range check in this class, and every
 * setter rebuilds the tree label.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.decoded {
    class TeleportNode : DecodedNode {
        [CategoryAttribute("Hacking"),
            DescriptionAttribute("X, upper left is 0"),
            Browsable(true),
            TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
        public string X {
            get { return rawHex[1]; }
            set {
                rawHex[1] = value;
                setLabel();
            }
        }

        [CategoryAttribute("Hacking"),
            DescriptionAttribute("Y, upper left is 0"),
            Browsable(true),
            TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
        public string Y {
            get { return rawHex[2]; }
            set {
                rawHex[2] = value;
                setLabel();
            }
        }

        // Copy node
        public override DecodedNode makeCopy() {
            // Passes only X and Y; the constructor restores opcode 19 in a new array.
            return new TeleportNode(rawHex[1], rawHex[2]);
        }
        // To string
        public override String ToString() {
            return "Teleport";
        }
        // Constructors
        public TeleportNode(string theX, string theY) {
            // TeleportNode("10", "20") yields rawHex {19, 10, 20} and the label "Teleport(10,
            // 20)".
            rawHex = new String[3];
            rawHex[0] = "19";
            rawHex[1] = theX;
            rawHex[2] = theY;
            setLabel();
        }

        public TeleportNode() {
            rawHex = new String[3];
            rawHex[0] = "19";
            rawHex[1] = "00";
            rawHex[2] = "00";
            setLabel();
        }

        // Label is the name on the branch in tree
        private void setLabel() {
            // The opcode is left out of the label, which shows only X and then Y.
            String toLabel = "Teleport(" + rawHex[1] + ", " + rawHex[2] + ")";
            this.Text = toLabel;
        }
    }
}
