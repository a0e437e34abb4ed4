/*
 * Represents a one-byte command, "70", with nothing to edit; makeCopy returns a fresh node and
 * Text is fixed to "ShowSprite()".
 */
using TechEditor_Provoke.TypeConverters;
using System.Windows.Forms;
namespace TechEditor_Provoke.decoded
{
	class ShowSpriteNode : DecodedNode
	{
		
		
		public override DecodedNode makeCopy()
		{
			return new ShowSpriteNode();
		}
		
		public override string ToString()
		{
			return "ShowSprite";
		}
		
		
		
		public ShowSpriteNode()
		{
			rawHex = new string[1];
			rawHex[0] = "70";
			
			setLabel();
		}
		
		private void setLabel()
		{
			
				Text="ShowSprite()";
		}
		
	}
	
	
}
