/*
 * Lists 133 bare two-digit hex codes, with no hyphen or label, as dropdown choices for a string
 * property. The codes are a scattered subset of the one-byte range 00 to FF, not a single run.
 * GetStandardValuesExclusive is not overridden, so its default of false lets a code outside the
 * list be typed in. A new array is built on each call.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters
{
    class UnkonwnOneByteCommands : StringConverter
    {
        /// <summary>
        /// Returning true is what makes the property grid offer these codes as a dropdown.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {


            // The array size must equal the number of assignments below, which is 133 (indices 0
            // to 132). Adding a code without enlarging the array throws IndexOutOfRangeException,
            // and enlarging it without filling the new slots leaves null entries.
            string[] types = new string[133];
            // Indices 0 to 91 run in ascending order from 00 to DB, with gaps; for example, 02 to
            // 06, 10, and 12 to 19 are absent.
            types[0] = "00";
            types[1] = "01";
            types[2] = "07";
            types[3] = "08";
            types[4] = "09";
            types[5] = "0A";
            types[6] = "0B";
            types[7] = "0C";
            types[8] = "0E";
            types[9] = "0F";
            types[10] = "11";
            types[11] = "1A";
            types[12] = "1F";
            types[13] = "21";
            types[14] = "27";
            types[15] = "28";
            types[16] = "29";
            types[17] = "2A";
            types[18] = "2B";
            types[19] = "2C";
            types[20] = "2D";
            types[21] = "2E";
            types[22] = "2F";
            // This first run jumps from 2F straight to 86; the codes in that gap that do appear
            // are in the second run, which starts at index 92.
            types[23] = "86";
            types[24] = "87";
            types[25] = "88";
            types[26] = "89";
            types[27] = "8A";
            types[28] = "8B";
            types[29] = "8C";
            types[30] = "8D";
            types[31] = "8E";
            types[32] = "8F";
            types[33] = "90";
            types[34] = "91";
            types[35] = "92";
            types[36] = "93";
            types[37] = "94";
            types[38] = "95";
            types[39] = "96";
            types[40] = "97";
            types[41] = "99";
            types[42] = "9B";
            types[43] = "9D";
            types[44] = "9E";
            types[45] = "9F";
            types[46] = "A0";
            types[47] = "A1";
            types[48] = "A2";
            types[49] = "A3";
            types[50] = "A5";
            types[51] = "A6";
            types[52] = "A7";
            types[53] = "AA";
            types[54] = "AB";
            types[55] = "AC";
            types[56] = "AD";
            types[57] = "AE";
            types[58] = "AF";
            types[59] = "B0";
            types[60] = "B1";
            types[61] = "B2";
            types[62] = "B3";
            types[63] = "B4";
            types[64] = "B5";
            types[65] = "B6";
            types[66] = "B7";
            types[67] = "B8";
            types[68] = "B9";
            types[69] = "BA";
            types[70] = "BB";
            types[71] = "BC";
            types[72] = "BD";
            types[73] = "BE";
            types[74] = "BF";
            types[75] = "C6";
            types[76] = "C7";
            types[77] = "C8";
            types[78] = "C9";
            types[79] = "CA";
            types[80] = "CB";
            types[81] = "CC";
            types[82] = "CD";
            types[83] = "CE";
            types[84] = "CF";
            types[85] = "D0";
            types[86] = "D1";
            types[87] = "D3";
            types[88] = "D4";
            types[89] = "D5";
            types[90] = "D6";
            types[91] = "DB";
            // A second ascending run starts here and goes from 35 up to 7F, so the array as a
            // whole is not sorted; the returned collection keeps this order.
            types[92] = "35";
            types[93] = "36";
            types[94] = "38";
            types[95] = "39";
            types[96] = "44";
            types[97] = "4A";
            types[98] = "4B";
            types[99] = "4C";
            types[100] = "4D";
            types[101] = "4E";
            types[102] = "4F";
            types[103] = "50";
            types[104] = "51";
            types[105] = "52";
            types[106] = "53";
            types[107] = "54";
            types[108] = "55";
            types[109] = "56";
            types[110] = "57";
            types[111] = "58";
            types[112] = "59";
            types[113] = "5A";
            types[114] = "5B";
            types[115] = "5C";
            types[116] = "5D";
            types[117] = "5E";
            types[118] = "5F";
            types[119] = "65";
            types[120] = "66";
            types[121] = "67";
            types[122] = "68";
            types[123] = "6A";
            types[124] = "6D";
            types[125] = "6E";
            types[126] = "6F";
            types[127] = "70";
            types[128] = "71";
            // 7C, in this run, is also the opcode byte that WeaponSlashNode writes.
            types[129] = "7C";
            types[130] = "7D";
            types[131] = "7E";
            types[132] = "7F";
            return new StandardValuesCollection(types);
        }
    }
}
