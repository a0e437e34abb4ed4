using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters {
    /// <summary>
    /// Opcodes offered for the LoadAnimation variant; other values can still be typed in.
    /// </summary>
    class CallAnimationVariants : StringConverter {
        // 02 and 03 hasnt been tested to see difference in behavior, but didnt hurt anyhting
        // 06 seems to be where animation  uses arrow change thing, not sure how variant interfaces with usage of arrow change
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            // The list adds 06, although LoadAnimation's own description mentions only 02 and 03.
            System.String[] vals = { "02", "03", "06" };
            return new StandardValuesCollection(vals);
        }
    }
}
