/*
 * Generic two-entry node in which both the first entry and its single parameter are editable in
 * the property grid: Variant maps to rawHex[0] and Parameter1 to rawHex[1]. Each setter writes
 * straight into rawHex and then refreshes Text through setLabel, and makeCopy rebuilds a node from
 * both entries.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.decoded
{
    class UnknownCommandOneParameters : DecodedNode
    {

        [Browsable(true)]
        [Category("Hacking")]
        [Description("You're venturing into unknown terriroty")]
        [TypeConverter(typeof(TypeConverters.UnkonwnTwoByteCommands))]
        public string Variant
        {
            get 
            {
                return rawHex[0];
            }
            set
            {
                // Values are stored as given, with no hyphen parsing, so the chosen text itself
                // becomes rawHex[0].
                rawHex[0] = value;
                setLabel();
            }
        }

        [Description("You're venturing into unknown terriroty")]     
        [Category("Hacking")]
        [Browsable(true)]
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

        public override DecodedNode makeCopy()
        {
            return new UnknownCommandOneParameters(rawHex[0],rawHex[1]);
        }
 
        public override string ToString()
        {
            return "Unknown 1 Parameter";
        }

        public UnknownCommandOneParameters(string theVariant, string param1)
        {
            rawHex = new string[2];
            rawHex[0] = theVariant;
            rawHex[1] = param1;
            setLabel();
        }

        public UnknownCommandOneParameters()
        {
            rawHex = new string[2];
            rawHex[0] = "02";
            rawHex[1] = "00";
            setLabel();

        }

        private void setLabel()
        {
            // Label joins both entries: the defaults "02" and "00" give Unknown02(00).
            Text = "Unknown" + rawHex[0] + "(" + rawHex[1] + ")";
        }

    }
}
