/*
 * Represents a two-byte command whose first byte is set to "12" by both constructors and whose
 * second byte, the target, is edited through TargetToGoTo. The constructors and that setter
 * refresh Text as "SendToTarget(xx)", and makeCopy builds a new node from the current target byte.
 */
using TechEditor_Provoke.TypeConverters;
using System.ComponentModel;
using System.Windows.Forms;
namespace TechEditor_Provoke.decoded
{
	class SendToTargetNode : DecodedNode
	{
		[Browsable(true)]
		[Category("Hacking")]
		[TypeConverter(typeof(SpriteTargets))]
		[Description("The Target to go to")]
		public string TargetToGoTo
		{
			get
			{
				return rawHex[1];
			}
		
			set
			{		
				string referenceString = MainWindow.parseBeforeHyphen(value);
				// Only rawHex[1] changes; the first byte stays "12".
				rawHex[1]  = referenceString;			
				setLabel();
			}
		}
		
		public override DecodedNode makeCopy()
		{
			return new SendToTargetNode(rawHex[1]);
		}
		
		public override string ToString()
		{
			return "SendToTarget";
		}
		
		public SendToTargetNode(string  theArgument)
		{
			rawHex = new string[2];
			rawHex[0] = "12";
			rawHex[1] = theArgument;
			
			setLabel();
		}
		
		public SendToTargetNode()
		{
			rawHex = new string[2];
			rawHex[0] = "12";
			rawHex[1] = "00";
			setLabel();
		}
		
		private void setLabel()
		{
			
			Text="SendToTarget(" + rawHex[1] + ")";
		}
		
	}
	
	
}
