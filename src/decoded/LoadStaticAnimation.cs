/*
 * Represents a three-byte command whose first byte is always 26, followed by an animation byte and
 * a frame byte. The opcode has no property, so the grid edits only the last two bytes, and each
 * setter rebuilds the tree label from them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.decoded {
    class LoadStaticAnimation : DecodedNode {

        [CategoryAttribute("Hacking"),
            DescriptionAttribute("What Animation To load"),
            Browsable(true),
            TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.Animations))]
        public string Animation {
            get { return rawHex[1]; }
            set {
                // The dropdown text passes through MainWindow.parseBeforeHyphen before it is
                // stored in rawHex[1].
                string parsedValue = TechEditor_Provoke.MainWindow.parseBeforeHyphen(value);
                rawHex[1] = parsedValue;
                setLabel();
            }
        }

        [CategoryAttribute("Hacking"),
            DescriptionAttribute("What Frame of the animation"),
            Browsable(true),
            TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
        public string Frame {
            get { return rawHex[2]; }
            set {
                rawHex[2] = value;
                setLabel();
            }
        }

        // Copy node
        public override DecodedNode makeCopy() {
            // Only the two parameters are passed because the constructor writes the 26 opcode
            // itself.
            return new LoadStaticAnimation(rawHex[1], rawHex[2]);
        }
        // To string
        public override String ToString() {
            return "LoadStaticAnimation";
        }

        public LoadStaticAnimation(string theAnimation, string theFrame) {
            // rawHex always has three entries, as the properties index up to slot 2.
            rawHex = new String[3];
            rawHex[0] = "26";
            rawHex[1] = theAnimation;
            rawHex[2] = theFrame;
            setLabel();
        }

        public LoadStaticAnimation() {
            rawHex = new String[3];
            rawHex[0] = "26";
            rawHex[1] = "00";
            rawHex[2] = "00";
            setLabel();
        }

        // Label is the name on the branch in tree
        private void setLabel() {
            // The label leaves out the opcode; for example, rawHex {26, 0A, 03} shows as
            // "LoadStaticAnimation(0A, 03)".
            String toLabel = "LoadStaticAnimation(" + rawHex[1] + ", " + rawHex[2] + ")";
            this.Text = toLabel;
        }
    }
}
