/*
 * Offers a fixed dropdown of two opcode strings for a property grid field. Exclusivity is not
 * overridden, so the grid still accepts typed values that are not in the list.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters {
    class UnkonwnFiveByteCommands : StringConverter {
        // These are all the unknown animation commands I have found
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            System.String[] vals = { "C0", "C2"};
            return new StandardValuesCollection(vals);
        }
    }
}
