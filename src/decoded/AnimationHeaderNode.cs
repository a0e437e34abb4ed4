/*
 * Wraps the header bytes of a decoded animation as a node whose ActionDoer property edits the
 * first byte. The constructor copies the given strings into rawHex, and every ActionDoer change
 * refreshes Text from that byte.
 */
using TechEditor_Provoke.TypeConverters;
using System.ComponentModel;
using System.Windows.Forms;
namespace TechEditor_Provoke.decoded
{
	class AnimationHeaderNode : DecodedNode
	{
		private int ACTION_DOER_BYTE = 0;
		private int KNOWN_POINTER_START = 4;
		
		
		[Browsable(true)]
		[Category("Hacking")]
		[Description("Represents which character does what.  00-10 No one 20-30 1st slot 40-60 2nd Slot 80 - Broken 90 - Whoever uses Tech")]
		public string ActionDoer
		{
			get
			{
				return rawHex[ACTION_DOER_BYTE];
			}
		
			set
			{	
				// Stored as typed, with no hyphen parsing.
				rawHex[ACTION_DOER_BYTE] = value;	
				setLabel();	
			}
		}
		
	
		
		public AnimationHeaderNode(string[] headerBytes)
		{
			rawHex = new string[headerBytes.Length];
			for(int i = 0; i < headerBytes.Length; i++)
			{
				rawHex[i] = headerBytes[i];
			}
			setLabel();
		}
			
		
		
		private void setLabel()
		{
			
			Text="AnimationHeader(" + rawHex[ACTION_DOER_BYTE] + ")";
		}
		
		public override DecodedNode makeCopy()
		{
			// makeCopy returns null for this node type.
			return null;
		}
		
	}
	
	
}
