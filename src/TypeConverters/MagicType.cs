/*
 * Lists 31 magic type choices for a property grid dropdown, each a two-digit hex code, a hyphen
 * and a label. The list holds codes 00 through 04 and 06 through 1F; 05 is absent.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters
{
    class MagicType : StringConverter{
        /// <summary>
        /// Returning true makes the grid show a dropdown; GetStandardValuesExclusive keeps its
        /// default of false, so values outside this list can still be entered.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            // The local array shares the class's name; inside this method that name refers to the
            // array.
            string[] MagicType = new string[31];
            MagicType[0] = "00-Magic Power/NumHits";
            MagicType[1] = "01-Status Impact";
            MagicType[2] = "02-Magic Power/NumHits";
            MagicType[3] = "03-Time";
            MagicType[4] = "04-Status Good";
            // From here on the array index runs one behind the code because 05 is skipped: index 5
            // holds "06", and index 30 holds "1F" (0x1F is 31).
            MagicType[5] = "06-Magic Power/NumHits";
            MagicType[6] = "07-Magic Power/NumHits";
            MagicType[7] = "08-Magic Power/NumHits";
            MagicType[8] = "09-Magic Power/NumHits";
            MagicType[9] = "0A-Magic Power/NumHits";
            MagicType[10] = "0B-Magic Power/NumHits";
            MagicType[11] = "0C-Magic Power/NumHits";
            MagicType[12] = "0D-Magic Power/NumHits";
            MagicType[13] = "0E-Magic Power/NumHits";
            MagicType[14] = "0F-Magic Power/NumHits";
            MagicType[15] = "10-Magic Power/NumHits";
            MagicType[16] = "11-Magic Power/NumHits";
            MagicType[17] = "12-Magic Power/NumHits";
            MagicType[18] = "13-Magic Power/NumHits";
            MagicType[19] = "14-Magic Power/NumHits";
            MagicType[20] = "15-Magic Power/NumHits";
            MagicType[21] = "16-Magic Power/NumHits";
            MagicType[22] = "17-Magic Power/NumHits";
            MagicType[23] = "18-Magic Power/NumHits";
            MagicType[24] = "19-Magic Power/NumHits";
            MagicType[25] = "1A-Magic Power/NumHits";
            MagicType[26] = "1B-Magic Power/NumHits";
            MagicType[27] = "1C-Magic Power/NumHits";
            MagicType[28] = "1D-Magic Power/NumHits";
            MagicType[29] = "1E-Magic Power/NumHits";
            MagicType[30] = "1F-Magic Power/NumHits";
            return new StandardValuesCollection(MagicType);
        }
    }
}
