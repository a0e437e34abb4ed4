/*
 * Two-entry node with a fixed first entry and a speed argument in rawHex[1], exposed as
 * InvertedSpeed, which reads and writes that entry directly. Each change and each constructor ends
 * in setLabel, and makeCopy rebuilds a node from rawHex[1].
 */
using System.ComponentModel;

namespace TechEditor_Provoke.decoded
{
    class SetSpeedNode : DecodedNode
    {
        [Category("Hacking")]
        [Browsable(true)]
        [TypeConverter(typeof(TypeConverters.HexOnly))]
        [Description("Speed, lower number make it go faster")]
        public string InvertedSpeed
        {
            get 
            {
                return rawHex[1];
            }
            set
            {
                // The HexOnly pick is run through MainWindow.parseBeforeHyphen before storing, so
                // rawHex[1] and the label hold that result rather than the raw picker text.
                string parsedValue = MainWindow.parseBeforeHyphen(value);
                rawHex[1] = parsedValue;
                setLabel();
            }
        }

        public override DecodedNode makeCopy()
        {
            return new SetSpeedNode(rawHex[1]);
        }

        public override string ToString()
        {
            return "SetSpeed";
        }

        public SetSpeedNode(string theArgument)
        {
            rawHex = new string[2];
            rawHex[0] = "A8";
            rawHex[1] = theArgument;
            setLabel();
        }

        public SetSpeedNode()
        {
            rawHex = new string[2];
            rawHex[0] = "A8";
            rawHex[1] = "00";
            setLabel();

        }

        private void setLabel()
        {
            Text = "SetSpeed(" + rawHex[1] + ")";
        }
    }
}
