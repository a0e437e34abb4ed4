/*
 * Models a two-byte command, opcode "24" plus one argument byte. The argument is held twice, in
 * the argument field and in rawHex[1]; the getter and the label read the field, while makeCopy
 * reads rawHex[1].
 */
using System.ComponentModel;

namespace TechEditor_Provoke.decoded
{
    class StartSectionNode : DecodedNode //24 00
    {
        private string argument;
        [Category("Hacking"), Description("Not quite sure"), TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly)), Browsable(true)]
        public string Argument
        {
            get { return argument; }
            // Both copies are written here and in each constructor; changing only one would make
            // the label disagree with what makeCopy sees.
            set { rawHex[1] = value; argument = value; setLabel(); }
        }
        override public DecodedNode makeCopy() {
            return new StartSectionNode(rawHex[1]);
        }

        override public string ToString() {
            return "StartSection";
        }

        public StartSectionNode(string theArgument) {
            argument = theArgument;
            rawHex = new string[2];
            rawHex[0] = "24";
            rawHex[1] = theArgument;
            setLabel();
        }

        public StartSectionNode() {
            argument = "00";
            rawHex = new string[2];
            rawHex[0] = "24";
            rawHex[1] = "00";
            setLabel();
        }

        private void setLabel() {
            this.Text = "StartSection(" + argument + ")";
        }
    }
}
