/*
 * Models a one-byte command, "7C", with no parameters, so its label is fixed and makeCopy simply
 * builds a fresh instance.
 */
namespace TechEditor_Provoke.decoded
{
    class WeaponSlashNode : DecodedNode
    {

        override public DecodedNode makeCopy() {
            return new WeaponSlashNode();
        }

        override public string ToString() {
            return "WeaponSlash";
        }

        public WeaponSlashNode() {
            rawHex = new string[1];
            rawHex[0] = "7C";
            setLabel();
        }

        private void setLabel() {
            this.Text = "WeaponSlash";
        }
    }
}
