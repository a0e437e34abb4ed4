/*
 * Models a two-byte command, opcode "33" plus one argument byte, stored as hex strings in rawHex.
 * The argument is chosen from the SpriteTargets converter's list, and each change rebuilds Text
 * from rawHex[1].
 */
using System.ComponentModel;

namespace TechEditor_Provoke.decoded
{
    class SetXOfSpriteNode : DecodedNode //33 param
    {
        [Category("Hacking"), Description("Places the current sprite at this locations X "), TypeConverter(typeof(TechEditor_Provoke.TypeConverters.SpriteTargets)), Browsable(true)]
        public string PlaceOnTopOf
        {
            get { return rawHex[1]; }
            set {
                // As in SetFacingNode, the chosen text passes through
                // MainWindow.parseBeforeHyphen, and its result becomes rawHex[1].
                string hexValuedArgument = MainWindow.parseBeforeHyphen(value);
                rawHex[1] = hexValuedArgument;
                setLabel();
            }
        }
        override public DecodedNode makeCopy() {
            return new SetXOfSpriteNode(rawHex[1]);
        }

        override public string ToString() {
            return "SetXOfSprite";
        }

        public SetXOfSpriteNode(string theArgument) {
            rawHex = new string[2];
            rawHex[0] = "33";
            rawHex[1] = theArgument;
            setLabel();
        }

        /// <summary>
        /// A new node starts with the argument "00", so its Text reads "SetXOfSprite(00)".
        /// </summary>
        public SetXOfSpriteNode() {
            rawHex = new string[2];
            rawHex[0] = "33";
            rawHex[1] = "00";
            setLabel();
        }

        private void setLabel() {
            this.Text = "SetXOfSprite(" + rawHex[1] + ")";
        }
    }
}
