/*
 * Represents a two-byte command that loads an animation, keeping the variant and animation both in
 * private fields and in rawHex. The getters and the tree label read the fields while makeCopy
 * reads rawHex, so each setter writes both; writing rawHex alone would leave the grid and label
 * showing the old values.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.decoded {
    class LoadAnimationNode : DecodedNode {
        // Attributes of this command
        private string variant;
        private string animation;

        // Setter
        [CategoryAttribute("Hacking"),
            DescriptionAttribute("Which Animation to load"),
            Browsable(true),
            TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.Animations))]
        public string Animation {
            get { return animation;}
            set {
                // The dropdown text passes through MainWindow.parseBeforeHyphen, and that result
                // goes into both the field and rawHex[1].
                string theChoice = TechEditor_Provoke.MainWindow.parseBeforeHyphen(value);
                animation = theChoice;
                rawHex[1] = theChoice;
                setLabel();}
        }

        // Setter and Getter
        [CategoryAttribute("Hacking"),
            DescriptionAttribute("I dont know the difference, either 02 or 03"),
            Browsable(true),
            TypeConverterAttribute(typeof(TechEditor_Provoke.TypeConverters.CallAnimationVariants))]
        public string Variant
        {
            get {return variant;}
            set {
                rawHex[0] = value;
                variant = value;
                setLabel();}
        }
        // Copy node
        public override DecodedNode makeCopy() {
            // Copies from rawHex, producing a node with its own array and fields.
            return new LoadAnimationNode(rawHex[0], rawHex[1]);
        }
        // To string
        public override String ToString() {
            return "LoadAnimation";
        }
        // Constructors
        public LoadAnimationNode(string theVariant, string theArgument) {
            variant = theVariant;
            animation = theArgument;
            rawHex = new string[2];
            rawHex[0] = theVariant;
            rawHex[1] = theArgument;
            // Builds the same text as setLabel, for example "LoadAnimation(02, 1F)" for variant 02
            // and animation 1F.
            String toLabel = "LoadAnimation(" + variant + ", " + animation + ")";
            this.Text = toLabel;
        }

        /// <summary>
        /// The defaults give rawHex {03, 00} and the label "LoadAnimation(03, 00)".
        /// </summary>
        public LoadAnimationNode() {
            variant = "03";
            animation = "00";
            rawHex = new string[2];
            rawHex[0] = "03";
            rawHex[1] = "00";
            setLabel();
        }

        // Label is the name on the branch in tree
        private void setLabel() {
            String toLabel = "LoadAnimation(" + variant + ", " + animation + ")";
            this.Text = toLabel;
        }
    }
}
