/*
 * Represents one four-byte command: the fixed byte "61" followed by three editable parameter
 * bytes, all kept as hex strings in rawHex. Each setter writes its slot and rebuilds the node's
 * Text, so the label always shows the current parameters.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.decoded
{
    class PalleteMorph : DecodedNode //61 param1 param2 param3
    {
        [Category("Hacking"), Description("I'm not sure exactly"), TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly)), Browsable(true)]
        public string Param1
        {
            // Values are stored exactly as entered; unlike SetFacingNode, no parseBeforeHyphen
            // step is applied.
            get { return rawHex[1]; }
            set { rawHex[1] = value; setLabel(); }
        }
        [Category("Hacking"), Description("I'm not sure exactly"), TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly)), Browsable(true)]
        public string Param2
        {
            get { return rawHex[2]; }
            set { rawHex[2] = value; setLabel(); }
        }
        [Category("Hacking"), Description("I'm not sure exactly"), TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly)), Browsable(true)]
        public string Param3
        {
            get { return rawHex[3]; }
            set { rawHex[3] = value; setLabel(); }
        }
        /// <summary>
        /// The copy gets its own rawHex array from the constructor, so editing the copy leaves this
        /// node unchanged.
        /// </summary>
        override public DecodedNode makeCopy() {
            return new PalleteMorph(rawHex[1], rawHex[2], rawHex[3]);
        }

        override public string ToString() {
            return "PalleteMorph";
        }

        /// <summary>
        /// For "01", "02" and "03", the label becomes "PalleteMorph(01, 02, 03)".
        /// </summary>
        public PalleteMorph(string param1, string param2, string param3) {
            rawHex = new string[4];
            rawHex[0] = "61";
            rawHex[1] = param1;
            rawHex[2] = param2;
            rawHex[3] = param3;
            setLabel();
        }

        public PalleteMorph() {
            rawHex = new string[4];
            rawHex[0] = "61";
            rawHex[1] = "00";
            rawHex[2] = "00";
            rawHex[3] = "00";
            setLabel();
        }

        private void setLabel() {
            this.Text = "PalleteMorph(" + rawHex[1] + ", " + rawHex[2] + ", " + rawHex[3] + ")";
        }
    }
}
