/*
 * Supplies a property grid dropdown of opcode strings exactly as written, where some entries have
 * one digit and others two. Exclusivity stays at the converter default, so values outside the list
 * can still be typed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters {
    class UnkonwnTwoByteCommands : StringConverter {
        // These are all the unknown commands I have found
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            // The array is rebuilt on each call, and entries keep their listed spelling, so "2"
            // stays one character.
            System.String[] vals = { "2", "3", "4", "5", "6", "0D", "12", "14", "1B", "1C", "1E", "20", "22", "23", "24", "25", "31", "32",
                                                  "33", "34", "37", "3B", "3C", "3D", "3E", "3F", "40", "42", "45",
                                                  "46", "47", "48", "60", "69", "6B", "72", "73", "74", "77", "78", "79", "81", "82",
                                                  "83", "84", "85", "A8", "A9", "C5", "D2", "D9", "DA"};
            return new StandardValuesCollection(vals);
        }
    }
}
