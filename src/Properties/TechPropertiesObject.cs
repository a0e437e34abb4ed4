/*
 * Exposes one tech record of a loaded ROM image as editable properties for a property grid,
 * holding each byte as a two-digit uppercase hex string. The constructor copies every
 * StartAndLength region of bytesOfRom into rawHex2, one row per region, and seeds statusEffect
 * from the first status byte. String properties read and write column 0 of their row (Target uses
 * columns 0 and 1), while the boolean status properties toggle one bit of statusEffect and rewrite
 * the status hex string from it. Edits change only rawHex2 and statusEffect, since the constructor
 * only reads from bytesOfRom.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System;
using TechEditor_Provoke.TypeConverters;

namespace TechEditor_Provoke.Properties
{
	class TechPropertiesObject
	{
		/// <summary>
		/// Single-bit masks for the status byte, from 0x01 up to 0x80; the setters clear each bit
		/// with the matching complement, such as 0xFE for FIRSTBIT.
		/// </summary>
		private const int FIRSTBIT = 0x01;
		private const int SECONDBIT = 0x02;
		private const int THIRDBIT = 0x04;
		private const int FOURTHBIT = 0x08;
		private const int FIFTHBIT = 0x10;
		private const int SIXTHBIT = 0x20;
		private const int SEVENTHBIT = 0x40;
		private const int EIGTHBIT = 0x80;
		/// <summary>
		/// Working copy of the first status byte. Every status getter reads this field, not
		/// rawHex2, so code that changes rawHex2[STATUS_INDEX][0] directly must update this field
		/// too or the flags will show stale values.
		/// </summary>
		public byte statusEffect;
		/// <summary>
		/// One row per StartAndLength passed to the constructor, in the same order, each holding
		/// one two-digit hex string per byte; the TechPropertiesForm index constants pick the row.
		/// </summary>
		public string[][] rawHex2;
		//master tech status
		[Browsable(true)]
		[TypeConverter(typeof(TechEditor_Provoke.TypeConverters.TechType))]
		[Category("Hacking")]
		[Description("The Attack Type of the Tech")]
		public string TechType
		{
			get
			{
				return rawHex2[TechPropertiesForm.TECH_TYPE_INDEX][0];
			}
		
			// Only the text that MainWindow.parseBeforeHyphen returns for the chosen entry is
			// stored, so the row keeps a bare code; the other converter-backed string setters
			// follow the same pattern.
			set
			{		
				string referenceString = MainWindow.parseBeforeHyphen(value);
				rawHex2[TechPropertiesForm.TECH_TYPE_INDEX][0] = referenceString;			
			}
		}
		
		[Browsable(true)]
		[TypeConverter(typeof(TechEditor_Provoke.TypeConverters.MagicType))]
		[Category("Hacking")]
		[Description("If Tech is nonphysical whate type is it")]
		public string MagicType
		{
			get
			{
				return rawHex2[TechPropertiesForm.MAGIC_TYPE_INDEX][0];
			}
		
			set
			{		
				string referenceString = MainWindow.parseBeforeHyphen(value);
				rawHex2[TechPropertiesForm.MAGIC_TYPE_INDEX][0] = referenceString;			
			}
		}
		
		//Status Offense
		[Browsable(true)]
		[Description("Tech causes Blindness, affect unkonwn too")]
		[Category("Status Offense")]		
		public bool Blind
		{
			// Tests bit 0x01 of statusEffect; for example 0x05 & 0x01 is 0x01, so Blind reads
			// true.
			get
			{
				return ((FIRSTBIT & statusEffect) == FIRSTBIT);
			}
			// Sets or clears the bit, then rewrites the status hex string from the whole byte and
			// shows a message box with the new hex and decimal values on every assignment.
			set
			{
				if(value)
				{
					statusEffect |= FIRSTBIT;
				}
				else{
					// Clears only bit 0x01: with statusEffect 0x05, 0x05 & 0xFE gives 0x04, stored
					// as "04".
					statusEffect &= 0xFE;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				MessageBox.Show("Hex = " + rawHex2[TechPropertiesForm.STATUS_INDEX][0] + " byte= " + statusEffect);
			}
		}
		[Browsable(true)]
		[Description("Tech causes Sleep, affect unknown too")]
		[Category("Status Offense")]		
		public bool Sleep
		{
			get
			{
				return ((SECONDBIT & statusEffect) == SECONDBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= SECONDBIT;
				}
				else{
					statusEffect &= 0xFD;
				}		
				// Only column 0 of the status row is rewritten; any further bytes of that region
				// keep the values the constructor read.
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		[Browsable(true)]
		[Description("Tech causes Confuse, bit affect confuse too")]
		[Category("Status Offense")]		
		public bool Confuse
		{
			get
			{
				return ((THIRDBIT & statusEffect) == THIRDBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= THIRDBIT;
				}
				else{
					statusEffect &= 0xFB;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		[Browsable(true)]
		[Description("Tech causes Silence, bit affect unknown too")]
		[Category("Status Offense")]		
		public bool Silence
		{
			get
			{
				return ((FOURTHBIT & statusEffect) == FOURTHBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= FOURTHBIT;
				}
				else{
					statusEffect &= 0xF7;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		[Browsable(true)]
		[Description("Tech causes Doom, bit affect Doom too")]
		[Category("Status Offense")]		
		public bool Doom
		{
			get
			{
				return ((FIFTHBIT & statusEffect) == FIFTHBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= FIFTHBIT;
				}
				else{
					statusEffect &= 0xEF;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		[Browsable(true)]
		[Description("Tech causes Unknown, affect MP Regen bit too")]
		[Category("Status Offense")]		
		public bool UnknownOffenseBit20
		{
			get
			{
				return ((SIXTHBIT & statusEffect) == SIXTHBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= SIXTHBIT;
				}
				else{
					statusEffect &= 0xDF;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		[Browsable(true)]
		[Description("Tech causes Poison , This bit affect shell too")]
		[Category("Status Offense")]		
		public bool Poison
		{
			get
			{
				return ((SEVENTHBIT & statusEffect) == SEVENTHBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= SEVENTHBIT;
				}
				else{
					statusEffect &= 0xBF;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		[Browsable(true)]
		[Description("Tech causes Stop , This bit affect Beserk too")]
		[Category("Status Offense")]		
		public bool Stop
		{
			get
			{
				return ((EIGTHBIT & statusEffect) == EIGTHBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= EIGTHBIT;
				}
				else{
					// 0x7F clears only the top bit: 0xC0 & 0x7F gives 0x40, written as "40".
					statusEffect &= 0x7F;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		//Status Defense
		[Browsable(true)]
		[Description("Tech causes Blindness, affect blind too")]
		[Category("Status Defense")]		
		public bool UnknownDefenseBit1
		{
			// The Status Defense properties test and set the same statusEffect bits as the Status
			// Offense ones, in the same order, so UnknownDefenseBit1 and Blind read the same value
			// and setting either changes both.
			get
			{
				return ((FIRSTBIT & statusEffect) == FIRSTBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= FIRSTBIT;
				}
				else{
					statusEffect &= 0xFE;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				// As in Blind, each assignment here also shows a message box with the resulting
				// hex and decimal value.
				MessageBox.Show("Hex = " + rawHex2[TechPropertiesForm.STATUS_INDEX][0] + " byte= " + statusEffect);
			}
		}
		[Browsable(true)]
		[Description("Tech causes Unkonwn affect sleep too")]
		[Category("Status Defense")]		
		public bool UnknownDefenseBit2
		{
			get
			{
				return ((SECONDBIT & statusEffect) == SECONDBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= SECONDBIT;
				}
				else{
					statusEffect &= 0xFD;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		[Browsable(true)]
		[Description("Tech causes shield affect confuse too")]
		[Category("Status Defense")]		
		public bool Shield
		{
			get
			{
				return ((THIRDBIT & statusEffect) == THIRDBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= THIRDBIT;
				}
				else{
					statusEffect &= 0xFB;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		[Browsable(true)]
		[Description("Tech causes unknown, bit affect silence too")]
		[Category("Status Defense")]		
		public bool UnknownDefenseBit8
		{
			get
			{
				return ((FOURTHBIT & statusEffect) == FOURTHBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= FOURTHBIT;
				}
				else{
					statusEffect &= 0xF7;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		[Browsable(true)]
		[Description("Tech causes Doom, this bit affect Doom too")]
		[Category("Status Defense")]		
		public bool UnknownBit10
		{
			get
			{
				return ((FIFTHBIT & statusEffect) == FIFTHBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= FIFTHBIT;
				}
				else{
					statusEffect &= 0xEF;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		[Browsable(true)]
		[Description("Tech causes MPRegen, this bit affect Unkonwntoo")]
		[Category("Status Defense")]		
		public bool MPRegen
		{
			get
			{
				return ((SIXTHBIT & statusEffect) == SIXTHBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= SIXTHBIT;
				}
				else{
					statusEffect &= 0xDF;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		[Browsable(true)]
		[Description("Tech causes Shell, this bit affect poison too")]
		[Category("Status Defense")]		
		public bool Shell
		{
			get
			{
				return ((SEVENTHBIT & statusEffect) == SEVENTHBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= SEVENTHBIT;
				}
				else{
					statusEffect &= 0xBF;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
				
			}
		}
		[Browsable(true)]
		[Description("Tech causes Beserk, this bit affect Stop too")]
		[Category("Status Defense")]		
		public bool Beserk
		{
			get
			{
				return ((EIGTHBIT & statusEffect) == EIGTHBIT);
			}
			set
			{
				if(value)
				{
					statusEffect |= EIGTHBIT;
				}
				else{
					statusEffect &= 0x7F;
				}		
				rawHex2[TechPropertiesForm.STATUS_INDEX][0] = statusEffect.ToString("X2");
			}
		}
		
		/// <summary>
		/// HitPercentOneByte4 and HitPercentTwoByte5 are separate rows edited independently; each
		/// stores whatever text parseBeforeHyphen returns, and no combined value is kept.
		/// </summary>
		[Browsable(true)]
		[TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
		[Category("Hacking")]
		[Description("Hit % least significant")]
		public string HitPercentOneByte4
		{
			get
			{
				return rawHex2[TechPropertiesForm.HIT_PERCENT_ONE_INDEX][0];
			}
		
			set
			{		
				string referenceString = MainWindow.parseBeforeHyphen(value);
				rawHex2[TechPropertiesForm.HIT_PERCENT_ONE_INDEX][0] = referenceString;			
			}
		}
		
		[Browsable(true)]
		[TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
		[Category("Hacking")]
		[Description("Most Significant Hit % byte")]
		public string HitPercentTwoByte5
		{
			get
			{
				return rawHex2[TechPropertiesForm.HIT_PERCENT_TWO_INDEX][0];
			}
		
			set
			{		
				string referenceString = MainWindow.parseBeforeHyphen(value);
				rawHex2[TechPropertiesForm.HIT_PERCENT_TWO_INDEX][0] = referenceString;			
			}
		}
		
		[Browsable(true)]
		[TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
		[Category("Unknown")]
		[Description("Not fully explored")]
		public string UnknownByte06
		{
			get
			{
				return rawHex2[TechPropertiesForm.UNKNOWN_BYTE_6_INDEX][0];
			}
		
			set
			{		
				string referenceString = MainWindow.parseBeforeHyphen(value);
				rawHex2[TechPropertiesForm.UNKNOWN_BYTE_6_INDEX][0] = referenceString;			
			}
		}
		
		[Browsable(true)]
		[TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
		[Category("Hacking")]
		[Description("Higher Numbers = Lower Damage")]
		public string DamageDividerByte7
		{
			get
			{
				return rawHex2[TechPropertiesForm.DAMAGE_DIVIDER_INDEX][0];
			}
		
			set
			{		
				string referenceString = MainWindow.parseBeforeHyphen(value);
				rawHex2[TechPropertiesForm.DAMAGE_DIVIDER_INDEX][0] = referenceString;			
			}
		}
		
		[Browsable(true)]
		[TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
		[Category("Unknown")]
		[Description("Not fully explored")]
		public string UnknownByte08
		{
			get
			{
				return rawHex2[TechPropertiesForm.UNKNOWN_BYTE_8_INDEX][0];
			}
		
			set
			{		
				string referenceString = MainWindow.parseBeforeHyphen(value);
				rawHex2[TechPropertiesForm.UNKNOWN_BYTE_8_INDEX][0] = referenceString;			
			}
		}
		
		[Browsable(true)]
		[TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
		[Category("Hacking")]
		[Description("Least Significant Damage byte")]
		public string DamageAdderByte9
		{
			get
			{
				return rawHex2[TechPropertiesForm.DAMAGE_ADDER_INDEX][0];
			}
		
			set
			{		
				string referenceString = MainWindow.parseBeforeHyphen(value);
				rawHex2[TechPropertiesForm.DAMAGE_ADDER_INDEX][0] = referenceString;			
			}
		}
		
		[Browsable(true)]
		[TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
		[Category("Hacking")]
		[Description("Not fully explored")]
		public string MagicDamage
		{
			get
			{
				return rawHex2[TechPropertiesForm.ATTACK_MAGIC_POWER_INDEX][0];
			}
		
			set
			{		
				string referenceString = MainWindow.parseBeforeHyphen(value);
				rawHex2[TechPropertiesForm.ATTACK_MAGIC_POWER_INDEX][0] = referenceString;			
			}
		}
		
		[Browsable(true)]
		[TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
		[Category("Hacking")]
		[Description("Not fully explored")]
		public string PhysicalDamage
		{
			get
			{
				return rawHex2[TechPropertiesForm.ATTACK_PHYSICAL_POWER_INDEX][0];
			}
		
			set
			{		
				string referenceString = MainWindow.parseBeforeHyphen(value);
				rawHex2[TechPropertiesForm.ATTACK_PHYSICAL_POWER_INDEX][0] = referenceString;			
			}
		}
		
		[Browsable(true)]
		[TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
		[Category("Unknown")]
		[Description("Not fully explored")]
		public string UnknownByte12
		{
			get
			{
				return rawHex2[TechPropertiesForm.UNKNOWN_BYTE_12_INDEX][0];
			}
		
			set
			{		
				string referenceString = MainWindow.parseBeforeHyphen(value);
				rawHex2[TechPropertiesForm.UNKNOWN_BYTE_12_INDEX][0] = referenceString;			
			}
		}
		
		[Browsable(true)]
		[TypeConverter(typeof(Targets))]
		[Category("Hacking")]
		[Description("The Target of the tech")]
		public string Target
		{
			// Returns both bytes of the target row joined, so "03" and "10" give "0310".
			get
			{
				return rawHex2[TechPropertiesForm.TARGET_INDEX][0] + rawHex2[TechPropertiesForm.TARGET_INDEX][1];
			}
		
			// Splits the parsed text into two two-character bytes: "0310" becomes "03" in column 0
			// and "10" in column 1. The parsed text needs at least four characters or indexing
			// throws IndexOutOfRangeException, characters after the fourth are dropped, and the
			// target row must have at least two entries.
			set
			{
				string reference = MainWindow.parseBeforeHyphen(value);
				
				string firstByte = "" + reference[0] + reference[1];
				string secondByte = "" + reference[2] + reference[3];
				
				
				rawHex2[TechPropertiesForm.TARGET_INDEX][0] = firstByte;			
				rawHex2[TechPropertiesForm.TARGET_INDEX][1] = secondByte;
			}
		}
		
		[Browsable(true)]
		[TypeConverter(typeof(TechEditor_Provoke.TypeConverters.HexOnly))]
		[Category("Hacking")]
		[Description("How much the MP costs")]
		public string MpCost
		{
			get
			{
				return rawHex2[TechPropertiesForm.MP_INDEX][0];
			}
		
			// Unlike the other string setters, the value is stored as given, without passing
			// through parseBeforeHyphen.
			set
			{		
			
				rawHex2[TechPropertiesForm.MP_INDEX][0] = value;			
			}
		}
		
		/// <summary>
		/// Builds rawHex2 in two passes, first sizing each row to its region length, then filling
		/// it from bytesOfRom. importantBytes must include the STATUS_INDEX entry, and every start
		/// plus length must lie inside bytesOfRom or the indexing throws.
		/// </summary>
		public TechPropertiesObject(byte[] bytesOfRom, StartAndLength[] importantBytes)
		{
			rawHex2 = new string[importantBytes.Length][];
			// Only the first byte of the status region is tracked as a number; the status
			// properties never touch later bytes of that region.
			statusEffect = bytesOfRom[importantBytes[TechPropertiesForm.STATUS_INDEX].start];
			for (int i = 0; i < importantBytes.Length; i++)
			{
				rawHex2[i] = new string[importantBytes[i].length];		
			}
				
			int localRawCounter = 0;
			// localRawCounter follows the foreach position so each region lands in the row sized
			// for it above; a region with start 0x100, length 2 and bytes 0x0A, 0xFF becomes
			// {"0A", "FF"}.
			foreach(StartAndLength thisStartAndLength in importantBytes)
			{
				for(int j = 0; j < thisStartAndLength.length; j++)
				{
					// "X2" formats each byte as exactly two uppercase hex digits, so 10 becomes
					// "0A".
					rawHex2[localRawCounter][j] = bytesOfRom[thisStartAndLength.start + j].ToString("X2");
				}
				localRawCounter++;
			}
			
		}
		
	}
}
