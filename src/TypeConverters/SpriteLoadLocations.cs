/*
 * Gives eight hex-coded sprite load location choices, each a code, a hyphen and a label, for a
 * property grid dropdown.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters
{
    class SpriteLoadLocations : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            string[] loadLocations = new string[8];

            loadLocations[0] = "00-Caster";
            loadLocations[1] = "01-unkonwn";
            loadLocations[2] = "02-Slot 1?";
            loadLocations[3] = "03-Target";
            loadLocations[4] = "04-unknown";
            loadLocations[5] = "05-unknown";
            loadLocations[6] = "06-unknown";
            // The codes run from 00 to 06 and then jump to 09, so the last index, 7, holds "09"
            // rather than "07".
            loadLocations[7] = "09-unknown";
            
            return new StandardValuesCollection(loadLocations);
        }
    }
}
