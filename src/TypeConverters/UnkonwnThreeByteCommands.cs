/*
 * Offers a fixed dropdown of nineteen hex strings to properties that use this converter; a new
 * collection is built on each call.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters
{
    class UnkonwnThreeByteCommands : StringConverter
    {
        /// <summary>
        /// Returning true is what makes a property grid offer the list below as choices.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            StandardValuesCollection s = new StandardValuesCollection(new string[]{"10", 
            "15",
            "19",
            "26",
            "30",
            "3A",
            "41",
            "49",
            "6C",
            "76",
            "7A",
            "7B",
            "80",
            "98",
            "9A",
            "9C",
            "A4",
            "C4",
            "D7"});
            return s;
        }
    }
}
