/*
 * Offers a dropdown of all 256 two-digit uppercase hex strings, 00 through FF, to properties that
 * use this converter.
 */
using System;
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters
{
    class HexOnly : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            String[] s = new String[256];

            for (int i = 0; i <= 255; i++)
            {
                // "X" gives unpadded uppercase hex, so values below 16 need the prefix: 10 gives
                // "A", then "0A".
                s[i] = i.ToString("X");

                //Append the leading zero
                if (i < 16)
                {
                    s[i] = "0" + s[i];
                }
            }

            return new StandardValuesCollection(s);
        }
    }
}
