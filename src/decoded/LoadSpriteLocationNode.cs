/*
 * Two-entry node: rawHex[0] is a fixed first entry and rawHex[1] is the location argument, edited
 * through the Sound property in the property grid. The setter and both constructors end in
 * setLabel, so Text follows each change of the argument, and makeCopy rebuilds a node from
 * rawHex[1] alone.
 */
using System.ComponentModel;


namespace TechEditor_Provoke.decoded
{
    class LoadSpriteLocationNode : DecodedNode
    {

        [Category("Hacking")]
        [Browsable(true)]
        [TypeConverter(typeof(TypeConverters.SpriteLoadLocations))]
        [Description("Which Sound to load")]
        public string Sound
        {
            get
            {
                return rawHex[1];
            }
            set
            {
                // The picker value goes through MainWindow.parseBeforeHyphen, and only its result
                // is stored as the argument and shown in the label.
                string parsedValue = MainWindow.parseBeforeHyphen(value);
                rawHex[1] = parsedValue;
                setLabel();
            }
        }

        public override DecodedNode makeCopy()
        {
            return new LoadSpriteLocationNode(rawHex[1]);
        }

        public override string ToString()
        {
            return "LoadSpriteAtLocation";
        }

        public LoadSpriteLocationNode(string location)
        {
            rawHex = new string[2];
            rawHex[0] = "1B";
            rawHex[1] = location;
            setLabel();
        }

        public LoadSpriteLocationNode()
        {
            rawHex = new string[2];
            rawHex[0] = "1B";
            rawHex[1] = "00";
            setLabel();

        }

        private void setLabel()
        {
            Text = "LoadSpriteAt(" + rawHex[1] + ")";
        }
    }
}
