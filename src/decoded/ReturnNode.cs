/*
 * Node whose single rawHex entry is itself the editable variant, so changing Variant replaces the
 * first entry rather than an argument after it. The variant field mirrors rawHex[0] for the label,
 * and makeCopy rebuilds from rawHex[0].
 */
using System.ComponentModel;


namespace TechEditor_Provoke.decoded
{
    class ReturnNode : DecodedNode
    {
        string variant;

        [Browsable(true)]
        [Category("Hacking")]
        [Description("I dont know the difference either 32 or 00")]
        [TypeConverter(typeof(TypeConverters.ReturnVariants))]
        public string Variant
        {
            get 
            {
                return variant;
            }
            set 
            {
                // Both writes are needed: rawHex[0] feeds the raw entry and the copy, variant
                // feeds setLabel; e.g. "32" gives Return(32).
                rawHex[0] = value;
                variant = value;
                setLabel();
            }
        }


        public override DecodedNode makeCopy()
        {
            return new ReturnNode(rawHex[0]);
        }

        public override string ToString()
        {
            return "Return";
        }

        public ReturnNode(string theVariant)
        {
            variant = theVariant;
            rawHex = new string[1];
            rawHex[0] = theVariant;
            setLabel();
        }

        public ReturnNode()
        {
            variant = "00";
            rawHex = new string[1];
            rawHex[0] = "00";
            setLabel();
        }


        private void setLabel()
        {
            Text = "Return(" + variant + ")";
        }
    }
}
