/*
 * Represents a three-byte sound command as a tree node whose rawHex holds the variant, the sound
 * byte and a third byte, in that order. Each property setter writes straight into rawHex and then
 * rebuilds the node's Text, so the tree label always shows the current bytes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.decoded {
    class CallSoundNode : DecodedNode {
        // The Soundhex. Its category must not share the property's name: Mono's categorized grid
        // files such a property under itself and never shows it.
        [CategoryAttribute("Sounds"),
        DescriptionAttribute("Which Sound to load"),
        Browsable(true),
        TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.Sounds))]
        public string Sound {
            get { return rawHex[1]; }
            // The chosen dropdown text goes through MainWindow.parseBeforeHyphen first, and only
            // that result is stored as the byte.
            set {
                string parsedValue = TechEditor_Provoke.MainWindow.parseBeforeHyphen(value);
                rawHex[1] = parsedValue;
                setLabel();
            }
        }

        [CategoryAttribute("Hacking"),
        DescriptionAttribute("Just make it 00"),
        Browsable(true),
        TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
        // The Unknonwn degree
        public string Unknonwn {
            get { return rawHex[2]; }
            set {
                rawHex[2] = value;
                setLabel();
            }
        }

        [CategoryAttribute("Hacking"),
        DescriptionAttribute("I dont know the difference, either 78 or 7A"),
        Browsable(true),
        TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.CallSoundVariants))]
        public string Variant
        {
            get { return rawHex[0]; }
            set {
                rawHex[0] = value;
                setLabel();
            }
        }

        // Copy node
        public override DecodedNode makeCopy() {
            // Builds a fresh node from the three strings, so the copy owns a new array and edits
            // to it leave this node unchanged.
            return new CallSoundNode(rawHex[0], rawHex[1], rawHex[2]);
        }
        // To string
        public override String ToString() {
            // Returns the fixed command name; the byte values appear only in Text.
            return "CallSound";
        }
        public CallSoundNode(string theVariant, string theArgument, string unknown) {
            rawHex = new String[3];
            rawHex[0] = theVariant;
            rawHex[1] = theArgument;
            rawHex[2] = unknown;
            setLabel();
        }

        /// <summary>
        /// The defaults give rawHex {7A, 00, 00} and the label "CallSound(7A, 00, 00)".
        /// </summary>
        public CallSoundNode() {
            rawHex = new String[3];
            rawHex[0] = "7A";
            rawHex[1] = "00";
            rawHex[2] = "00";
            setLabel();
        }

        // Label is the name on the branch in tree
        private void setLabel() {
            // The label lists all three bytes in rawHex order, variant first.
            String toLabel = "CallSound(" + rawHex[0] + ", " + rawHex[1] + ", " + rawHex[2] + ")";
            this.Text = toLabel;
        }
    }
}
