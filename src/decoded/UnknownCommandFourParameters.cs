/*
 * Models a five-byte command whose first byte is not fixed: Variant edits rawHex[0] itself, and
 * four parameter bytes follow in rawHex[1] to rawHex[4]. Every setter writes its slot directly,
 * without parseBeforeHyphen, and rebuilds Text. The variant list comes from the
 * UnkonwnFiveByteCommands converter.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.decoded
{
    class UnknownCommandFourParameters : DecodedNode
    {
        [Category("Hacking"), Description("You're venturing into unknown terriroty"), TypeConverter(typeof(TechEditor_Provoke.TypeConverters.UnkonwnFiveByteCommands)), Browsable(true)]
        public string Variant
        {
            // Changing Variant changes the opcode byte and therefore the label prefix; for
            // example, "C0" gives "UnknownC0(...)".
            get { return rawHex[0]; }
            set { rawHex[0] = value; setLabel(); }
        }
        [Category("Hacking"), Description("You're venturing into unknown terriroty"), TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly)), Browsable(true)]
        public string Parameter1
        {
            get { return rawHex[1]; }
            set { rawHex[1] = value; setLabel(); }
        }
        [Category("Hacking"), Description("You're venturing into unknown terriroty"), TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly)), Browsable(true)]
        public string Parameter2
        {
            get { return rawHex[2]; }
            set { rawHex[2] = value; setLabel(); }
        }
        [Category("Hacking"), Description("You're venturing into unknown terriroty"), TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly)), Browsable(true)]
        public string Parameter3
        {
            get { return rawHex[3]; }
            set { rawHex[3] = value; setLabel(); }
        }
        [Category("Hacking"), Description("You're venturing into unknown terriroty"), TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly)), Browsable(true)]
        public string Parameter4
        {
            get { return rawHex[4]; }
            set { rawHex[4] = value; setLabel(); }
        }
        /// <summary>
        /// All five bytes are passed, so the copy keeps the variant too, and its own rawHex array
        /// leaves it unaffected by later edits to this node.
        /// </summary>
        override public DecodedNode makeCopy() {
            return new UnknownCommandFourParameters(rawHex[0], rawHex[1], rawHex[2], rawHex[3], rawHex[4]);
        }
        override public string ToString() {
            return "Unknown 4 Parameters";
        }

        public UnknownCommandFourParameters(string theVariant, string param1, string param2, string param3, string param4) {
            rawHex = new string[5];
            rawHex[0] = theVariant;
            rawHex[1] = param1;
            rawHex[2] = param2;
            rawHex[3] = param3;
            rawHex[4] = param4;
            setLabel();
        }
        /// <summary>
        /// Defaults to variant "C0" with zero parameters, giving the label "UnknownC0(00, 00, 00,
        /// 00)".
        /// </summary>
        public UnknownCommandFourParameters() {
            rawHex = new string[5];
            rawHex[0] = "C0";
            rawHex[1] = "00";
            rawHex[2] = "00";
            rawHex[3] = "00";
            rawHex[4] = "00";
            setLabel();
        }
        /// <summary>
        /// Unlike the other nodes' setLabel, this one is public, so outside code can refresh Text
        /// after changing rawHex directly.
        /// </summary>
        public void setLabel() {
            this.Text = "Unknown" + rawHex[0] + "(" + rawHex[1] + ", " + rawHex[2] + ", " + rawHex[3] + ", " + rawHex[4] + ")";
        }
    }
}
