/*
 * Node whose argument lives in two places, the length field and rawHex[1], with a fixed first
 * entry in rawHex[0]. The Length setter and both constructors write both copies before calling
 * setLabel.
 */
using System.ComponentModel;


namespace TechEditor_Provoke.decoded
{
    class PauseNode : DecodedNode
    {

        /// <summary>
        /// Mirrors rawHex[1]; setLabel reads this field, not rawHex, so skipping either write
        /// leaves the label and the stored entries apart.
        /// </summary>
        string length;

        [Description("How long to pause")]
        [Category("Hacking")]
        [Browsable(true)]
        [TypeConverter(typeof(TypeConverters.HexOnly))]
        public string Length
        {
            get
            {
                return length;
            }
            set
            {
                rawHex[1] = value;
                length = value;
                setLabel();
            }
        }

        public override DecodedNode makeCopy()
        {
            // The copy takes rawHex[1], which the setter keeps equal to length.
            return new PauseNode(rawHex[1]);
        }

        public PauseNode(string theArgument)
        {
            length = theArgument;
            rawHex = new string[2];
            rawHex[0] = "20";
            rawHex[1] = theArgument;
            setLabel();
        }
        
        public PauseNode()
        {
            length = "00";
            rawHex = new string[2];
            rawHex[0] = "20";
            rawHex[1] = "00";
            setLabel();
        }

        public override string ToString()
        {
            return "Pauses";
        }
        private void setLabel()
        {
            Text = "Pause(" + length + ")";
        }
    }
}
