/*
 * Supplies the six direction choices that SetFacingNode's Facing property lists, each a hex code
 * followed by a hyphen and a label; the codes jump from 03 to 0C.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters
{
    class Facing : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        /// <summary>
        /// GetStandardValuesExclusive is not overridden, so its default of false lets a user type a
        /// code that is not in this list.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            string[] directions = new string[6];

            directions[0] = "00-North";
            directions[1] = "01-South";
            directions[2] = "02-West";
            directions[3] = "03-East";
            directions[4] = "0C-unknown";
            directions[5] = "0D-unknown";
            
            return new StandardValuesCollection(directions);
        }
    }
}
