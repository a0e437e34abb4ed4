/*
 * Offers two fixed hex strings, "78" and "7A", as dropdown choices for a string property in a
 * property grid; other text can still be typed in.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters
{
    class CallSoundVariants : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            string[] soundVariants = new string[2];
            soundVariants[0] = "78";
            soundVariants[1] = "7A";

            return new StandardValuesCollection(soundVariants);
        }
    }
}
