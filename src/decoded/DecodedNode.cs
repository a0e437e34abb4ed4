/*
 * Base for every command node in the tree: it carries the command bytes and exposes the subclass's
 * properties to a property grid. It implements ICustomTypeDescriptor so the grid sees the
 * subclass's own properties while the inherited TreeNode properties named in NamesToRemove are
 * dropped. Most methods forward to TypeDescriptor with the noCustomTypeDesc flag set to true,
 * which makes it describe the object by reflection instead of calling back into this class,
 * avoiding endless recursion.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace TechEditor_Provoke.decoded {
    abstract public class DecodedNode : TreeNode, ICustomTypeDescriptor {
        // Attributes common to all nodes
        /// <summary>
        /// rawHex holds the command's bytes as hex strings, with the opcode first and then its
        /// parameters.
        /// </summary>
        public string[] rawHex;
        public string prettyName;
        // Every node should implement this function
        abstract public DecodedNode makeCopy();
        // Which attributes we don't want the property grid to display
        private String[] NamesToRemove = { "BackColor",
            "ForeColor", "Name", "NodeFont", "Text", "ToolTipText", "Checked", "ContextMenu", "ContextMenuStrip",
            "ImageIndex", "ImageKey", "Index", "SelectedImageIndex", "SelectedImageKey",
            "StateImageIndex", "StateImageKey", "Tag"};

        // Filters out the attributes above
        private PropertyDescriptorCollection FilterProperties(PropertyDescriptorCollection pdc) {
            // Starts from an empty collection and copies over each descriptor whose name is not
            // listed; an empty input yields an empty result.
            PropertyDescriptorCollection pdc2 =
                new PropertyDescriptorCollection(new PropertyDescriptor[] { });
            foreach (PropertyDescriptor pd in pdc) {
                if (!NamesToRemove.Contains(pd.Name)) pdc2.Add(pd);
            }
            return pdc2;
        }

        // These are the interface functions for ICustomTypeDescriptor
        public TypeConverter GetConverter() {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes) {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() {
            return TypeDescriptor.GetEvents(this, true);
        }

        public String GetComponentName() {
            return TypeDescriptor.GetComponentName(this, true);
        }

       public Object GetPropertyOwner(PropertyDescriptor pd)
        {
      	 // The grid reads and writes property values on the node itself, not on a separate wrapper
      	 // object.
      	 return this; 
        }

        public AttributeCollection GetAttributes() {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) {
            // Both GetProperties overloads apply the same filter, so the grid gets the same set
            // whichever one it calls.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, attributes, true);
            return FilterProperties(pdc);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
            return FilterProperties(pdc);
        }

        public Object GetEditor(Type editorBaseType) {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public PropertyDescriptor GetDefaultProperty() {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public EventDescriptor GetDefaultEvent() {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public String GetClassName() {
            return TypeDescriptor.GetClassName(this, true);
        }
    }
}
