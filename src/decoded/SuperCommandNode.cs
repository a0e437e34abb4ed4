/*
 * Models a two-byte command, opcode "1E" plus one argument byte picked from the 256-entry
 * SuperCommands list. Like StartSectionNode, it keeps the argument both in a command field, which
 * the getter and label read, and in rawHex[1], which makeCopy reads.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.decoded
{
    class SuperCommandNode : DecodedNode { //1E xx
        private string command;
        [DescriptionAttribute("Which Animation to load"), Category("Hacking"), TypeConverter(typeof(TechEditor_Provoke.TypeConverters.SuperCommands)), Browsable(true)]
        public string Command
        {
            get { return command; }
            set {
                // Entries such as "0A-run to enemy" carry a label, so the text is passed through
                // MainWindow.parseBeforeHyphen, and the same result goes to both copies.
                string hexValuedArgument = MainWindow.parseBeforeHyphen(value);
                command = hexValuedArgument;
                rawHex[1] = hexValuedArgument;
                setLabel();
            }
        }
        override public DecodedNode makeCopy() {
            return new SuperCommandNode(rawHex[1]);
        }
        override public string ToString() {
            return "SuperCommand";
        }
        public SuperCommandNode(string theArgument) {
            command = theArgument;
            rawHex = new string[2];
            rawHex[0] = "1E";
            rawHex[1] = theArgument;
            setLabel();
        }
        public SuperCommandNode() {
            command = "00";
            rawHex = new string[2];
            rawHex[0] = "1E";
            rawHex[1] = "00";
            setLabel();
        }
        private void setLabel() {
            this.Text = "SuperCommand(" + command + ")";
        }
    }
}
