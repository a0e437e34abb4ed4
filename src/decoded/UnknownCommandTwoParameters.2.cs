using System.ComponentModel;

namespace TechEditor_Provoke.decoded
{
    /// <summary>
    /// Three-byte command that is not yet understood. The opcode in rawHex[0] and both parameters
    /// can be edited.
    /// </summary>
    class UnknownCommandTwoParameters : DecodedNode
    {

        [Browsable(true)]
        [Category("Hacking")]
        [Description("You're venturing into unknown terriroty")]
        [TypeConverter(typeof(TypeConverters.UnkonwnThreeByteCommands))]
        public string Variant
        {
            get
            {
                return rawHex[0];
            }
            set
            {
                // The value is stored without hyphen parsing, so it must already be plain hex.
                rawHex[0] = value;
                setLabel();
            }
        }

        [Browsable(true)]
        [Category("Hacking")]
        [Description("You're venturing into unknown terriroty")]     
        [TypeConverter(typeof(TypeConverters.HexOnly))]
        public string Parameter1
        {
            get 
            {
                return rawHex[1];
            }
            set 
            {
                rawHex[1] = value;
                setLabel();
            }
        }

        [Category("Hacking")]
        [Browsable(true)]
        [Description("You're venturing into unknown terriroty")]
        [TypeConverter(typeof(TypeConverters.HexOnly))]
        public string Parameter2
        {
            get 
            {
                return rawHex[2];
            }
            set 
            {
                rawHex[2] = value;
                setLabel();
            }
        }

        /// <summary>
        /// All three bytes are passed to the copy, so the duplicate keeps its opcode and both
        /// parameters.
        /// </summary>
        public override DecodedNode makeCopy()
        {
            return new UnknownCommandTwoParameters(rawHex[0],rawHex[1],rawHex[2]);
        }
 
        public override string ToString()
        {
            return "Unknown 2 Parameters";
        }

        public UnknownCommandTwoParameters(string theVariant, string param1, string param2)
        {
            rawHex = new string[3];
            rawHex[0] = theVariant;
            rawHex[1] = param1;
            rawHex[2] = param2;
            setLabel();
        }

        /// <summary>
        /// The default opcode is 10, the first entry in the three-byte list.
        /// </summary>
        public UnknownCommandTwoParameters()
        {
            rawHex = new string[3];
            rawHex[0] = "10";
            rawHex[1] = "00";
            rawHex[2] = "00";
            setLabel();

        }

        /// <summary>
        /// The label lists the opcode and both parameters, so it must be refreshed after any of the
        /// three bytes changes.
        /// </summary>
        public void setLabel()
        {
            Text = "Unknown" + rawHex[0] + "(" + rawHex[1] + ", " + rawHex[2] + ")";
        }
    }
}
