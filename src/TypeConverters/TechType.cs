/*
 * Offers six tech type choices, each a two-digit hex code, a hyphen and a label, as a property
 * grid dropdown.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters
{
    class TechType : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            string[] TechType = new string[6];
            TechType[0] = "00-Healing";
            TechType[1] = "01-Status Recovery";
            TechType[2] = "02-Status Impact";
            TechType[3] = "03-Damage";
            // The codes are not contiguous: after 03 come 06 and 08, so index 4 holds "06" and
            // index 5 holds "08".
            TechType[4] = "06-Stealing";
            TechType[5] = "08-Multi Hit";
            return new StandardValuesCollection(TechType);
        }
    }
}
