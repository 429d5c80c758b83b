/*
 * Shows one section of the config tree as a control, and reads and writes that section. A Node
 * keeps its Property rows and its child Nodes both in lists and in Controls, and the order of the
 * lists sets both the layout and the save order. Every change to the lists or to the open/closed
 * state ends in updateLayout, which stacks the visible rows and resizes each ancestor up to the
 * top. load walks a char array with a shared ref cursor, using the separators of the Trennzeichen
 * singleton, and recurses for each child section. save writes the same shape back with tab
 * indents, rows first, and focusing the name box marks the node in the Clipboard singleton.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ConfigReaderWriter
{
    /// <summary>
    /// Ein Knoten: Kopfzeile mit Auf/Zu-Knopf und Namen, darunter (wenn offen) eingerückt
    /// die Attribute und dann die Kindknoten.
    /// </summary>
    class Node : UserControl
    {
        /// <summary>
        /// Both the indent of rows under the header and the width of the toggle button: rows sit at
        /// x = 20 and the name box at x = 22.
        /// </summary>
        private const int einzug = 20;
        /// <summary>
        /// Set by addNode and addProp callers; updateLayout passes the relayout on through it, and
        /// a node whose parent is null stops the chain there.
        /// </summary>
        internal Node parent;
        /// <summary>
        /// Starts closed, so a new or loaded node shows only its header until it is opened.
        /// </summary>
        private bool istOffen = false;
        private List<Property> props = new List<Property>();
        private List<Node> nodes = new List<Node>();
        private Button knopf = new Button();
        private TextBox name = new TextBox();

        public Node(Node parent)
        {
            this.parent = parent;
            knopf.Size = new Size(einzug, 23);
            // Toggling relayouts this node and, through the parent chain, moves everything below
            // it in the ancestors.
            knopf.Click += delegate { istOffen = !istOffen; updateLayout(); };
            name.Location = new Point(einzug + 2, 0);
            name.Width = 120;
            // Wer den Namen anklickt, markiert den Knoten im Clipboard
            name.Enter += delegate
            {
                // Marking the node clears the marked Property, so this handler never leaves a node
                // and a row marked together.
                Clipboard mCB = Clipboard.getInstance();
                mCB.markedNode = this;
                mCB.markedProp = null;
            };
            Controls.Add(knopf);
            Controls.Add(name);
            // Gives the control its closed header size, 142 by 23 (name.Right is 22 + 120), before
            // it is added anywhere.
            updateLayout();
        }

        public Node getParent()
        {
            return parent;
        }

        public void offen()
        {
            istOffen = true;
            updateLayout();
        }

        public void inFocus()
        {
            name.Focus();
        }

        /// <summary>
        /// Adding does not relayout; load and clone call updateLayout once after all children are
        /// in.
        /// </summary>
        public void addNode(Node n)
        {
            n.parent = this;
            nodes.Add(n);
            Controls.Add(n);
        }

        public void addProp(Property p)
        {
            p.parent = this;
            props.Add(p);
            Controls.Add(p);
        }

        public void removeNode(Node n)
        {
            nodes.Remove(n);
            Controls.Remove(n);
        }

        public void removeProp(Property p)
        {
            props.Remove(p);
            Controls.Remove(p);
        }

        public void moveNodeUp(Node n)
        {
            // Swapping i - 1 with i moves n up; for the first item i is -1, and for an item not in
            // the list it is -2, so tauschen does nothing.
            tauschen(nodes, nodes.IndexOf(n) - 1);
        }

        public void moveNodeDown(Node n)
        {
            // Swapping n's index with the next one moves it down; for the last item i + 1 equals
            // Count and nothing happens.
            tauschen(nodes, nodes.IndexOf(n));
        }

        public void movePropUp(Property p)
        {
            tauschen(props, props.IndexOf(p) - 1);
        }

        public void movePropDown(Property p)
        {
            tauschen(props, props.IndexOf(p));
        }

        /// <summary>
        /// Tauscht das Element i mit i + 1, wenn es beide gibt.
        /// </summary>
        private void tauschen<T>(List<T> liste, int i)
        {
            if (i < 0 || i + 1 >= liste.Count)
                return;
            // Only the list order changes, not Controls, because layout and save both follow the
            // lists.
            T tmp = liste[i];
            liste[i] = liste[i + 1];
            liste[i + 1] = tmp;
            updateLayout();
        }

        /// <summary>
        /// Ordnet die Zeilen neu an, passt die Größe an und macht dasselbe beim Elternknoten.
        /// </summary>
        public void updateLayout()
        {
            knopf.Text = istOffen ? "-" : "+";
            int y = knopf.Height;
            int breite = name.Right;
            // Rows are stacked above child nodes, the same order save writes them in.
            List<Control> zeilen = new List<Control>(props);
            zeilen.AddRange(nodes);
            foreach (Control c in zeilen)
            {
                // Rows of a closed node are hidden and y stays at the header height, so a closed
                // node is 23 high.
                c.Visible = istOffen;
                if (istOffen)
                {
                    c.Location = new Point(einzug, y);
                    y += c.Height;
                    // Example: a row at x = 20 that is 204 wide has Right 224, which beats the
                    // header's 142.
                    breite = Math.Max(breite, c.Right);
                }
            }
            Size = new Size(breite, y);
            // Going up the chain keeps every ancestor's size in step, at the cost of one relayout
            // per level.
            if (parent != null)
                parent.updateLayout();
        }

        public void clone(Node n)
        {
            name.Text = n.name.Text;
            foreach (Property p in n.props)
            {
                // Copies get new controls and are attached by addProp and addNode, so a clone
                // shares no TextBox with its source and edits to one leave the other unchanged.
                Property neu = new Property(null);
                neu.clone(p);
                addProp(neu);
            }
            foreach (Node k in n.nodes)
            {
                Node neu = new Node(null);
                neu.clone(k);
                addNode(neu);
            }
            updateLayout();
        }

        /// <summary>
        /// Liest ab zeiger bis zu einem der Zeichen aus stop. Ein " springt bis zum nächsten ",
        /// Trennzeichen darin sind Text.
        /// </summary>
        private static string lesen(char[] arr, ref int zeiger, string stop)
        {
            // Example with stop "{}=;": from the start of p = "a;b"; the read stops at '=' and
            // gives "p"; from after '=' the quoted ; is stepped over.
            int start = zeiger;
            while (zeiger < arr.Length && stop.IndexOf(arr[zeiger]) < 0)
            {
                if (arr[zeiger] == '"')
                {
                    int ende = Array.IndexOf(arr, '"', zeiger + 1);
                    // With no closing quote the cursor goes to the last char, and the ++ below
                    // ends the scan at the array end.
                    zeiger = ende < 0 ? arr.Length - 1 : ende;
                }
                zeiger++;
            }
            // Trim removes the newlines and tabs between tokens, so layout whitespace does not
            // reach names or values.
            return new string(arr, start, zeiger - start).Trim();
        }

        /// <summary>
        /// Liest einen Knoten ab zeiger: Name, Node-Anfang, Attribute und Kindknoten, Node-Ende.
        /// Danach steht zeiger hinter dem Node-Ende.
        /// </summary>
        public void load(char[] arr, ref int zeiger)
        {
            Trennzeichen t = Trennzeichen.getInstance();
            string alle = new string(new char[] { t.nodeBegin, t.nodeEnd, t.assign, t.propEnd });
            // The name ends at the first separator, normally nodeBegin, and the ++ below steps
            // over it.
            name.Text = lesen(arr, ref zeiger, alle);
            zeiger++;
            while (zeiger < arr.Length)
            {
                // start is kept so that a child section can be read again from its name.
                int start = zeiger;
                string text = lesen(arr, ref zeiger, alle);
                if (zeiger >= arr.Length)
                    break;
                char c = arr[zeiger];
                // A nodeBegin after some text means the text was a child's name. Rewinding lets
                // the child read its own name and whole section, and the cursor ends past the
                // child's nodeEnd.
                if (c == t.nodeBegin)
                {
                    Node n = new Node(null);
                    zeiger = start;
                    n.load(arr, ref zeiger);
                    addNode(n);
                    continue;
                }
                // Steps over the separator just found. nodeEnd closes this node, and a propEnd
                // with no assign before it is passed over.
                zeiger++;
                if (c == t.nodeEnd)
                    break;
                if (c == t.assign)
                {
                    Property p = new Property(null);
                    p.key.Text = text;
                    // The value runs only to propEnd, so nodeBegin, nodeEnd or assign inside it
                    // stay text; for "port = 8080;" it gives "8080", and the ++ steps over the ;.
                    p.value.Text = lesen(arr, ref zeiger, t.propEnd.ToString());
                    zeiger++;
                    addProp(p);
                }
            }
            updateLayout();
        }

        /// <summary>
        /// Schreibt den Knoten mit depth Tabs eingerückt, zuerst die Attribute, dann die Kindknoten.
        /// </summary>
        public void save(int depth, StreamWriter myFile)
        {
            Trennzeichen t = Trennzeichen.getInstance();
            string tabs = new string('\t', depth);
            // Example at depth 1: "\tlog", "\t{", then the rows and children at two tabs, then
            // "\t}".
            myFile.WriteLine(tabs + name.Text);
            myFile.WriteLine(tabs + t.nodeBegin);
            foreach (Property p in props)
                p.save(depth + 1, myFile);
            foreach (Node n in nodes)
                n.save(depth + 1, myFile);
            myFile.WriteLine(tabs + t.nodeEnd);
        }
    }
}
