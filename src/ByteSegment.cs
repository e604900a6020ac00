using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace EXBINEditor
{
    [TypeConverter(typeof(ByteSegmentConverter))]
    public class ByteSegment
    {
        public System.ArraySegment<byte> value;

        public ByteSegment(System.ArraySegment<byte> _value) { value = _value; }

        /// <summary>
        /// Shows the type name "Byte[]" instead of the byte contents.
        /// </summary>
        public override string ToString()
        {
            return typeof(byte[]).Name;
        }

    }

    /// <summary>
    /// Shows a ByteSegment in the PropertyGrid as its ToString() text; typed text is not taken.
    /// </summary>
    public class ByteSegmentConverter : TypeConverter
    {
    }

    /// <summary>
    /// Edits the bytes of a ByteSegment in a HexEditor, which writes them into the underlying array.
    /// </summary>
    public class ByteSegmentEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            var editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            using (var form = new Form())
            {
                var hexEditor = new HexEditor();
                form.ClientSize = hexEditor.Size;
                hexEditor.Dock = DockStyle.Fill;
                hexEditor.SetByteSegment((ByteSegment)value);
                form.Controls.Add(hexEditor);
                editorService.ShowDialog(form);
            }
            return value;
        }
    }
};
