/*
 * Argument-free node whose single rawHex entry and label never change, so makeCopy simply builds a
 * new instance.
 */
namespace TechEditor_Provoke.decoded
{
    class HideSpriteNode : DecodedNode
    {
        public override DecodedNode makeCopy()
        {
            return new HideSpriteNode();
        }

        public override string ToString()
        {
            return "HideSprite";
        }

        public HideSpriteNode()
        {
            rawHex = new string[1];
            rawHex[0] = "71";
            setLabel();

        }

        /// <summary>
        /// Called only from the constructor, since no property alters the label.
        /// </summary>
        private void setLabel()
        {
            Text = "HideSprite()";
        }
    }
}
