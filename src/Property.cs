/*
 * Shows one key/value pair as two text boxes side by side and writes it as one line of the file.
 * Node.load fills key and value directly, clone copies their text, and focusing either box marks
 * this row in the Clipboard singleton in place of any node.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigReaderWriter
{
    /// <summary>
    /// Ein Attribut (key = value;) als eine Zeile mit zwei TextBoxen.
    /// </summary>
    class Property : UserControl
    {
        internal Node parent;
        internal TextBox key = new TextBox();
        internal TextBox value = new TextBox();

        public Property(Node parent)
        {
            this.parent = parent;
            key.Width = 80;
            value.Width = 120;
            // Wer eine Box anklickt, markiert das Attribut im Clipboard
            key.Enter += markieren;
            value.Enter += markieren;
            Controls.Add(key);
            Controls.Add(value);
            updateLayout();
        }

        private void markieren(object sender, EventArgs e)
        {
            Clipboard mCB = Clipboard.getInstance();
            mCB.markedProp = this;
            // Clearing markedNode keeps a node and a row from being marked at the same time.
            mCB.markedNode = null;
        }

        public Node getParent()
        {
            return parent;
        }

        public void updateLayout()
        {
            key.Location = new Point(0, 0);
            value.Location = new Point(key.Width + 4, 0);
            // The value box starts 4 px after the key box, so the row is 204 wide (80 + 4 + 120)
            // and as tall as one text box.
            Size = new Size(value.Right, key.Height);
        }

        public void inFocus()
        {
            key.Focus();
        }

        public void clone(Property p)
        {
            key.Text = p.key.Text;
            value.Text = p.value.Text;
        }

        /// <summary>
        /// Schreibt eine Zeile: Tabs, key, Zuweisung, value, Property-Ende.
        /// </summary>
        public void save(int depth, StreamWriter myFile)
        {
            Trennzeichen t = Trennzeichen.getInstance();
            // Example at depth 1 with the default separators: a tab, then "port = 8080;". The
            // spaces around assign are added here and removed again by Trim on load.
            myFile.WriteLine(new string('\t', depth) + key.Text + " " + t.assign + " " + value.Text + t.propEnd);
        }
    }
}
