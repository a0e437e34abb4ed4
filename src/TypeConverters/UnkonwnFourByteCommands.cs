/*
 * Offers a fixed dropdown of nine hex strings to properties that use this converter.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters
{
    class UnkonwnFourByteCommands : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Exclusivity is not overridden, so a property grid still accepts typed values outside
        /// this list.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            StandardValuesCollection s = new StandardValuesCollection(new string[]{
            "13",
            "C1",
            "C3",
            "D8",
            "43",
            "61",
            "62",
            "63",
            "64"});
            return s;
        }
    }
}
