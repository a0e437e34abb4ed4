/*
 * Supplies 17 target choices for a property grid dropdown. Unlike the other lists here, each code
 * before the hyphen is four hex digits, which is two bytes, and it is followed by a label.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters
{
    class Targets : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            string[] targetTypes = new string[17];

            // Entries are not in numeric order, and some labels repeat across codes: "Enemy line"
            // is used for 0B01 and 0C05, and "Area around character" for 1102, 1B0A and 1302, so
            // only the code tells them apart.
            targetTypes[0] = "0700-One enemy";
            targetTypes[1] = "0800-All enemies";
            targetTypes[2] = "8000-One ally (Example: Cure, Aura)";
            targetTypes[3] = "8100-All allies";
            targetTypes[4] = "0300-One fallen ally";
            targetTypes[5] = "0400-All fallen allies";
            targetTypes[6] = "1203-Enemy area";
            targetTypes[7] = "0B01-Enemy line";
            targetTypes[8] = "0C05-Enemy line";
            targetTypes[9] = "1102-Area around character";
            targetTypes[10] = "1B0A-Area around character";
            targetTypes[11] = "1302-Area around character";
            targetTypes[12] = "0F0B-Horizontal line";
            targetTypes[13] = "0000-One ally status";
            targetTypes[14] = "0100-All allies status";
            targetTypes[15] = "1306-Big Area Around Enemy?";
            targetTypes[16] = "0D01-(Example: Blade Toss)";

            return new StandardValuesCollection(targetTypes);
        }
    }
}
