/*
 * Reads a file into a DatabaseEXBIN, shows its node tree in the TreeView with each node object as
 * the tree node's Tag, and hands the selected node to the PropertyGrid for editing. Save As writes
 * the database's ToBytes back out. It starts disabled and is enabled only after an open succeeds,
 * so a save from the menu always has a loaded database.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace EXBINEditor
{
    public partial class MainForm : Form
    {
        private DatabaseEXBIN database;

        public MainForm()
        {
            InitializeComponent();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            try
            {
                OpenFile(openFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                // A file that DatabaseEXBIN rejects leaves the window as it was.
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void OpenFile(string path)
        {
            // The constructor runs before the field or any control changes, so a file it rejects
            // throws out of here with the old database and tree still in place.
            database = new DatabaseEXBIN(File.ReadAllBytes(path));
            propertyGrid1.SelectedObject = null;
            treeView1.Nodes.Clear();
            treeView1.Nodes.Add(database.topLevel.ToTreeNode());
            treeView1.ExpandAll();
            saveAsToolStripMenuItem.Enabled = true;
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                SaveFile(saveFileDialog1.FileName);
        }

        public void SaveFile(string path)
        {
            File.WriteAllBytes(path, database.ToBytes());
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Tag is the database's own node object, so grid edits act on it directly.
            propertyGrid1.SelectedObject = e.Node.Tag;
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The label shows the Index, so it is set again from the node.
            treeView1.SelectedNode.Text = treeView1.SelectedNode.Tag.ToString();
        }
    }
}
