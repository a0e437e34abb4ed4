using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters {
    /// <summary>
    /// Offers the two known return opcodes, listed here as hex strings.
    /// </summary>
    class ReturnVariants : StringConverter {
        // 36 is the original, found in most animations, basically returnes once target animation is done.
        // 00 seems to only exist for one animation where it doesn't repeat the animation it seems, not sure when this or returning a long animation occurs
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            System.String[] vals = {"00", "36" };
            return new StandardValuesCollection(vals);
        }
    }
}
