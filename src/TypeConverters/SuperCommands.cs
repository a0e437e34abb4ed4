/*
 * Builds the dropdown list for SuperCommandNode's Command property: all 256 one-byte values from
 * 00 to FF, in order, as two-digit uppercase hex. Some entries add a hyphen and a text label, some
 * end in a bare hyphen, and most from 40 upward are bare hex. SuperCommandNode passes whichever
 * entry is chosen through MainWindow.parseBeforeHyphen and stores the result as its argument byte.
 * A fresh array is built on every call, so callers never share one.
 */
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters
{
    /// <summary>
    /// Deriving from StringConverter means the grid converts the chosen entry to and from a string,
    /// which is the type of SuperCommandNode.Command.
    /// </summary>
    class SuperCommands : StringConverter   {
        /// <summary>
        /// Returning true turns the property's edit box into a dropdown; GetStandardValuesExclusive
        /// is not overridden, so its default of false still lets a user type any text, including
        /// codes and labels that are not in this list.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        /// <summary>
        /// Each call allocates and fills a new 256-entry array, and the order set here is the order
        /// the returned collection holds.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            // A size of 256 covers every value of one byte, so index n always holds n written as
            // two hex digits; for example, index 43 is 2*16 + 11, giving "2B". Every slot below is
            // assigned, so no entry is left null.
            string[] SuperCommands = new string[256];
            // Most entries from 00 to 35 carry a label after the hyphen; 15 and 25 are the
            // exceptions, with nothing after it.
            SuperCommands[0] = "00-get hit";
            SuperCommands[1] = "01-get hit";
            SuperCommands[2] = "02-get hit darker";
            SuperCommands[3] = "03-get hit darker";
            SuperCommands[4] = "04-get hit darker";
            SuperCommands[5] = "05-get hit side";
            SuperCommands[6] = "06-get hit side";
            SuperCommands[7] = "07-get hit side";
            SuperCommands[8] = "08-get hit side";
            SuperCommands[9] = "09-get hit side";
            // "0A" breaks the run of "get hit side" labels between 09 and 0B. Equal labels on
            // different codes still give distinct entries, because each string begins with its own
            // code.
            SuperCommands[10] = "0A-run to enemy";
            SuperCommands[11] = "0B-get hit side";
            SuperCommands[12] = "0C-hit top, freeze";
            SuperCommands[13] = "0D-run up run up";
            SuperCommands[14] = "0E-run up run up";
            SuperCommands[15] = "0F-falls to ground";
            SuperCommands[16] = "10-fall down goes to enemy";
            SuperCommands[17] = "11-fall down goes to enemy";
            SuperCommands[18] = "12-flashes";
            SuperCommands[19] = "13-charges enemy hands out";
            SuperCommands[20] = "14-flashes";
            // This entry ends in a bare hyphen with an empty label after it; 25 below has the same
            // form.
            SuperCommands[21] = "15-";
            SuperCommands[22] = "16-sound effect freezes game";
            SuperCommands[23] = "17-toward enemy then to side x strike sound effect";
            SuperCommands[24] = "18-flash animatin";
            SuperCommands[25] = "19-glitchy";
            // "freezes" repeats at 1A, 1C, 26, 30 and 35; only the leading code tells these
            // entries apart.
            SuperCommands[26] = "1A-freezes";
            SuperCommands[27] = "1B-flashes";
            SuperCommands[28] = "1C-freezes";
            SuperCommands[29] = "1D-darkens screen";
            SuperCommands[30] = "1E-darkens screen comes back";
            SuperCommands[31] = "1F-cyclone movement with sound";
            SuperCommands[32] = "20-move towards enemy with animation";
            SuperCommands[33] = "21-Move towards enemy quickly";
            SuperCommands[34] = "22-move accross screen with animatoin";
            SuperCommands[35] = "23-animated quick circle";
            SuperCommands[36] = "24-sprint away from enemy";
            SuperCommands[37] = "25-";
            SuperCommands[38] = "26-freezes";
            SuperCommands[39] = "27-animated dissapears didn't come back";
            SuperCommands[40] = "28-animated dissapears didn't come back";
            SuperCommands[41] = "29-animated dissapears didn't come back";
            SuperCommands[42] = "2A-falls to ground";
            SuperCommands[43] = "2B-spins to enemy then attacks";
            SuperCommands[44] = "2C-down then up";
            SuperCommands[45] = "2D-spins to enemy";
            SuperCommands[46] = "2E-off screen";
            SuperCommands[47] = "2F-jumps up shadow belo";
            SuperCommands[48] = "30-freezes";
            SuperCommands[49] = "31-spins then animated";
            SuperCommands[50] = "32-off screen";
            SuperCommands[51] = "33-jump higher";
            SuperCommands[52] = "34-goes off screen and reappears on top animated";
            SuperCommands[53] = "35-freezes";
            // From 36 through 3F every entry is a code with a bare hyphen and no label.
            SuperCommands[54] = "36-";
            SuperCommands[55] = "37-";
            SuperCommands[56] = "38-";
            SuperCommands[57] = "39-";
            SuperCommands[58] = "3A-";
            SuperCommands[59] = "3B-";
            SuperCommands[60] = "3C-";
            SuperCommands[61] = "3D-";
            SuperCommands[62] = "3E-";
            SuperCommands[63] = "3F-";
            // From 40 on, most entries are plain two-digit codes with no hyphen. A few keep a
            // trailing hyphen: 42, 48, 54 to 56, 5E, 6B, 6D, 77, 7B, 7C, 80, 91, 95, 98 and 9E.
            // Both forms reach SuperCommandNode's setter, which passes either one through
            // MainWindow.parseBeforeHyphen.
            SuperCommands[64] = "40";
            SuperCommands[65] = "41";
            SuperCommands[66] = "42-";
            SuperCommands[67] = "43";
            SuperCommands[68] = "44";
            SuperCommands[69] = "45";
            SuperCommands[70] = "46";
            SuperCommands[71] = "47";
            SuperCommands[72] = "48-";
            SuperCommands[73] = "49";
            SuperCommands[74] = "4A";
            SuperCommands[75] = "4B";
            SuperCommands[76] = "4C";
            SuperCommands[77] = "4D";
            SuperCommands[78] = "4E";
            SuperCommands[79] = "4F";
            SuperCommands[80] = "50";
            SuperCommands[81] = "51";
            SuperCommands[82] = "52";
            SuperCommands[83] = "53";
            SuperCommands[84] = "54-";
            SuperCommands[85] = "55-";
            SuperCommands[86] = "56-";
            SuperCommands[87] = "57";
            SuperCommands[88] = "58";
            SuperCommands[89] = "59";
            SuperCommands[90] = "5A";
            SuperCommands[91] = "5B";
            SuperCommands[92] = "5C";
            SuperCommands[93] = "5D";
            SuperCommands[94] = "5E-";
            SuperCommands[95] = "5F";
            SuperCommands[96] = "60";
            SuperCommands[97] = "61";
            SuperCommands[98] = "62";
            SuperCommands[99] = "63";
            SuperCommands[100] = "64";
            SuperCommands[101] = "65";
            SuperCommands[102] = "66";
            SuperCommands[103] = "67";
            SuperCommands[104] = "68";
            SuperCommands[105] = "69";
            SuperCommands[106] = "6A";
            SuperCommands[107] = "6B-";
            SuperCommands[108] = "6C";
            SuperCommands[109] = "6D-";
            SuperCommands[110] = "6E";
            SuperCommands[111] = "6F";
            SuperCommands[112] = "70";
            SuperCommands[113] = "71";
            SuperCommands[114] = "72";
            SuperCommands[115] = "73";
            SuperCommands[116] = "74";
            SuperCommands[117] = "75";
            SuperCommands[118] = "76";
            SuperCommands[119] = "77-";
            // "78" and "7A" appear here as bare codes; those same two strings are the only entries
            // CallSoundVariants offers.
            SuperCommands[120] = "78";
            SuperCommands[121] = "79";
            SuperCommands[122] = "7A";
            SuperCommands[123] = "7B-";
            // "7C-" here has the same leading code as the single byte that WeaponSlashNode writes
            // as rawHex[0].
            SuperCommands[124] = "7C-";
            SuperCommands[125] = "7D";
            SuperCommands[126] = "7E";
            SuperCommands[127] = "7F";
            // 80 begins the upper half of the byte range; like 7B and 7C before it, its entry
            // keeps a trailing hyphen.
            SuperCommands[128] = "80-";
            SuperCommands[129] = "81";
            SuperCommands[130] = "82";
            SuperCommands[131] = "83";
            SuperCommands[132] = "84";
            SuperCommands[133] = "85";
            SuperCommands[134] = "86";
            SuperCommands[135] = "87";
            SuperCommands[136] = "88";
            SuperCommands[137] = "89";
            SuperCommands[138] = "8A";
            SuperCommands[139] = "8B";
            SuperCommands[140] = "8C";
            SuperCommands[141] = "8D";
            SuperCommands[142] = "8E";
            SuperCommands[143] = "8F";
            SuperCommands[144] = "90";
            SuperCommands[145] = "91-";
            SuperCommands[146] = "92";
            SuperCommands[147] = "93";
            SuperCommands[148] = "94";
            SuperCommands[149] = "95-";
            SuperCommands[150] = "96";
            SuperCommands[151] = "97";
            SuperCommands[152] = "98-";
            SuperCommands[153] = "99";
            SuperCommands[154] = "9A";
            SuperCommands[155] = "9B";
            SuperCommands[156] = "9C";
            SuperCommands[157] = "9D";
            SuperCommands[158] = "9E-";
            SuperCommands[159] = "9F";
            // From A0 to FF every entry is bare hex, so the list ends with "FF" at index 255, the
            // largest value one byte can hold.
            SuperCommands[160] = "A0";
            SuperCommands[161] = "A1";
            SuperCommands[162] = "A2";
            SuperCommands[163] = "A3";
            SuperCommands[164] = "A4";
            SuperCommands[165] = "A5";
            SuperCommands[166] = "A6";
            SuperCommands[167] = "A7";
            SuperCommands[168] = "A8";
            SuperCommands[169] = "A9";
            SuperCommands[170] = "AA";
            SuperCommands[171] = "AB";
            SuperCommands[172] = "AC";
            SuperCommands[173] = "AD";
            SuperCommands[174] = "AE";
            SuperCommands[175] = "AF";
            SuperCommands[176] = "B0";
            SuperCommands[177] = "B1";
            SuperCommands[178] = "B2";
            SuperCommands[179] = "B3";
            SuperCommands[180] = "B4";
            SuperCommands[181] = "B5";
            SuperCommands[182] = "B6";
            SuperCommands[183] = "B7";
            SuperCommands[184] = "B8";
            SuperCommands[185] = "B9";
            SuperCommands[186] = "BA";
            SuperCommands[187] = "BB";
            SuperCommands[188] = "BC";
            SuperCommands[189] = "BD";
            SuperCommands[190] = "BE";
            SuperCommands[191] = "BF";
            SuperCommands[192] = "C0";
            SuperCommands[193] = "C1";
            SuperCommands[194] = "C2";
            SuperCommands[195] = "C3";
            SuperCommands[196] = "C4";  
            SuperCommands[197] = "C5";  
            SuperCommands[198] = "C6";
            SuperCommands[199] = "C7";
            SuperCommands[200] = "C8";
            SuperCommands[201] = "C9";
            SuperCommands[202] = "CA";
            SuperCommands[203] = "CB";
            SuperCommands[204] = "CC";
            SuperCommands[205] = "CD";
            SuperCommands[206] = "CE";
            SuperCommands[207] = "CF";
            SuperCommands[208] = "D0";
            SuperCommands[209] = "D1";
            SuperCommands[210] = "D2";
            SuperCommands[211] = "D3";
            SuperCommands[212] = "D4";
            SuperCommands[213] = "D5";
            SuperCommands[214] = "D6";
            SuperCommands[215] = "D7";
            SuperCommands[216] = "D8";
            SuperCommands[217] = "D9";
            SuperCommands[218] = "DA";
            SuperCommands[219] = "DB";
            SuperCommands[220] = "DC";
            SuperCommands[221] = "DD";
            SuperCommands[222] = "DE";
            SuperCommands[223] = "DF";
            SuperCommands[224] = "E0";
            SuperCommands[225] = "E1";
            SuperCommands[226] = "E2";
            SuperCommands[227] = "E3";
            SuperCommands[228] = "E4";
            SuperCommands[229] = "E5";
            SuperCommands[230] = "E6";
            SuperCommands[231] = "E7";
            SuperCommands[232] = "E8";
            SuperCommands[233] = "E9";
            SuperCommands[234] = "EA";
            SuperCommands[235] = "EB";
            SuperCommands[236] = "EC";
            SuperCommands[237] = "ED";
            SuperCommands[238] = "EE";
            SuperCommands[239] = "EF";
            SuperCommands[240] = "F0";
            SuperCommands[241] = "F1";
            SuperCommands[242] = "F2";
            SuperCommands[243] = "F3";
            SuperCommands[244] = "F4";
            SuperCommands[245] = "F5";
            SuperCommands[246] = "F6";
            SuperCommands[247] = "F7";
            SuperCommands[248] = "F8";
            SuperCommands[249] = "F9";
            SuperCommands[250] = "FA";
            SuperCommands[251] = "FB";
            SuperCommands[252] = "FC";
            SuperCommands[253] = "FD";
            SuperCommands[254] = "FE";
            SuperCommands[255] = "FF";
            // The collection wraps the filled array in index order, so it holds the codes from 00
            // up to FF.
            return new StandardValuesCollection(SuperCommands);
        }



    }
}
