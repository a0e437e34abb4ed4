/*
 * Holds a two-byte command, the fixed opcode "72" and one direction byte, as hex strings in
 * rawHex; the Facing dropdown is drawn from the Facing converter's list. Every change rebuilds
 * Text.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.decoded
{
    /// <summary>
    /// This forces the sprite to face in that direction
    /// </summary>
    class SetFacingNode : DecodedNode
    {
        [Category("Hacking"), Description("Which Direction To Face"), TypeConverter(typeof(TechEditor_Provoke.TypeConverters.Facing)), Browsable(true)]
        public string Facing
        {
            get { return rawHex[1]; }
            set {
                // Dropdown entries such as "02-West" carry a label, so the chosen text goes
                // through MainWindow.parseBeforeHyphen, and only its result is stored in
                // rawHex[1].
                string hexValuedArgument = MainWindow.parseBeforeHyphen(value);
                rawHex[1] = hexValuedArgument;
                setLabel();
            }
        }

        override public DecodedNode makeCopy() {
            return new SetFacingNode(rawHex[1]);
        }

        override public string ToString() {
            return "SetFacing";
        }

        /// <summary>
        /// The constructor stores theArgument as given, without that parsing step.
        /// </summary>
        public SetFacingNode(string theArgument) {
            rawHex = new string[2];
            rawHex[0] = "72";
            rawHex[1] = theArgument;
            setLabel();
        }

        public SetFacingNode() {
            rawHex = new string[2];
            rawHex[0] = "72";
            rawHex[1] = "00";
            setLabel();
        }

        private void setLabel() {
            this.Text = "SetFacingNode(" + rawHex[1] + ")";
        }
    }
}
