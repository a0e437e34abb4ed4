using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.TypeConverters {
    /// <summary>
    /// Dropdown entries carry a hex code before the hyphen and a readable name after it, for
    /// setters that keep only the part before the hyphen.
    /// </summary>
    class SpriteTargets : StringConverter {
        // These are all the possibilities in the game, for commands that use alll of memory 7E0026
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            System.String[] vals ={  "00-Caster",
                                    "01-Caster+1",
                                    "02-Caster+2",
                                    "03-Target",
                                    "04-Target+1",
                                    "05-Target+2"};
            return new StandardValuesCollection(vals);
        }
    }
}
