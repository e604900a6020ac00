/*
 * Drives the real controls. One test types into a HexEditor and checks the bytes under its
 * segment. The other opens, browses and saves a sample file through MainForm, reaching child
 * controls by reflection or by name.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EXBINEditor;
using Xunit;

namespace EXBINEditor.Tests
{
    // Run under Xvfb: any WinForms control needs an X display under Mono.
    public class FormTests
    {
        [Fact]
        public void HexEditorWritesTypedDigitsIntoTheSegment()
        {
            // The segment covers indices 2 to 4, so editor position 0 is array index 2, which
            // holds 0x3C.
            var bytes = new byte[] { 1, 2, 0x3C, 4, 5, 6 };
            using (var form = new Form())
            {
                var hexEditor = new HexEditor();
                form.Controls.Add(hexEditor);
                hexEditor.SetByteSegment(new ByteSegment(new ArraySegment<byte>(bytes, 2, 3)));
                form.Show();

                var textBox = (RichTextBox)hexEditor.Controls[0];
                // OnKeyPress is protected on Control, so it is invoked by reflection to feed keys
                // without a keyboard.
                var onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                textBox.SelectionStart = 0;
                foreach (var key in "a1x")
                {
                    onKeyPress.Invoke(textBox, new object[] { new KeyPressEventArgs(key) });
                }

                // 'a' and '1' turn 0x3C into 0xA1. 'x' is not a hex digit and changes nothing, so
                // index 3 and the bytes outside the segment stay as they were.
                Assert.Equal(new byte[] { 1, 2, 0xA1, 4, 5, 6 }, bytes);
                Assert.StartsWith("A1", textBox.Text);
            }
        }

        [Fact]
        public void MainFormOpensShowsAndSaves()
        {
            var path = Path.GetTempFileName();
            var saved = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(path, XbFile.Sample());
                using (var form = new MainForm())
                {
                    form.Show();
                    form.OpenFile(path);
                    // The fields are private, so the controls are found by name, searching every
                    // nested panel.
                    var tree = (TreeView)form.Controls.Find("treeView1", true)[0];
                    var grid = (PropertyGrid)form.Controls.Find("propertyGrid1", true)[0];
                    Assert.Equal("データ[0]", tree.Nodes[0].Text);
                    Assert.Equal("Slot[0]", tree.Nodes[0].Nodes[0].Nodes[0].Text);

                    // Setting SelectedNode raises AfterSelect, which puts the node's Tag into the
                    // grid.
                    tree.SelectedNode = tree.Nodes[0].Nodes[1];
                    Assert.Same(tree.SelectedNode.Tag, grid.SelectedObject);

                    // A rejected file leaves the window as it was.
                    File.WriteAllBytes(path, new byte[4]);
                    Assert.Throws<Exception>(() => form.OpenFile(path));
                    Assert.Equal("データ[0]", tree.Nodes[0].Text);

                    form.SaveFile(saved);
                    // The save comes after the failed open and still writes the first database,
                    // equal to the sample.
                    Assert.Equal(XbFile.Sample(), File.ReadAllBytes(saved));
                }
            }
            finally
            {
                File.Delete(path);
                File.Delete(saved);
            }
        }
    }
}
