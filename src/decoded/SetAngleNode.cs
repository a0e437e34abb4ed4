/*
 * Two-entry node with a fixed first entry and an angle argument in rawHex[1], which the Angle
 * property reads and writes directly with no separate field. The setter and both constructors
 * finish with setLabel so Text matches the argument, and makeCopy rebuilds from rawHex[1].
 */
using System.ComponentModel;


namespace TechEditor_Provoke.decoded
{
    class SetAngleNode : DecodedNode
    {
        [Category("Hacking")]
        [Browsable(true)]
        [TypeConverter(typeof(TypeConverters.HexOnly))]
        [Description("Sets Sprite Facing to angle XX. 0 degrees is directly east, angle moves clockwise")]
        public string Angle
        {
            get 
            {
                return rawHex[1];
            }
            set
            {
                // Picker text passes through MainWindow.parseBeforeHyphen; only its result becomes
                // rawHex[1] and appears in the label.
                string parsedValue = MainWindow.parseBeforeHyphen(value);
                rawHex[1] = parsedValue;
                setLabel();
            }
        }

        public override DecodedNode makeCopy()
        {
            return new SetAngleNode(rawHex[1]);
        }

        public override string ToString()
        {
            return "SetAngle";
        }

        public SetAngleNode(string theArgument)
        {
            rawHex = new string[2];
            rawHex[0] = "85";
            rawHex[1] = theArgument;
            setLabel();
        }

        public SetAngleNode()
        {
            rawHex = new string[2];
            rawHex[0] = "85";
            rawHex[1] = "00";
            setLabel();

        }

        private void setLabel()
        {
            Text = "SetAngle(" + rawHex[1] + ")";
        }
    }
}
