using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ConfigReaderWriter
{
    /// <summary>
    /// Hauptklasse. Beinahl die gesamte Sache läuft auf dieser Klasse ab. Mit der Ausnahme des Clipboards.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Root of the displayed tree. It is replaced on every load, so other code must not keep a
        /// reference to an old root.
        /// </summary>
        Node startnode = new Node(null);
        /// <summary>
        /// erstellt ein neues Form1 Objekt. Es errichtet für die FormObjekte die Forminitialisierung sowie
        /// die Hinzufügung des Startnodes in panel2.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // Shows an empty root before any file is loaded, so New Node and New Prop have a
            // target.
            panel2.Controls.Add(startnode);
        }

        /// <summary>
        /// Lasst eine Datei fürs Einlesen herein. Es pasiert eine lexikalische Analyse. Wichtig für diese ist
        /// der Sonderfall des ". Wenn ein " vorkom, muss man über die gesamte Datei springen bis das nächste " kommt.
        /// Es könnte auch noch Sonderfälle wie \" geben, die aber nicht vorkommen dürften.
        /// </summary>
        /// <param name="sender">der sender ist der Load-Button</param>
        /// <param name="e"></param>
        private void buttonload_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                saveFileDialog.FileName = openFileDialog.FileName;
                // Encoding.Default is also used when saving, so the file's characters round-trip
                // in the same code page.
                StreamReader myFile = new StreamReader(openFileDialog.FileName, Encoding.Default);
                try
                {
                    int zeiger = 0;
                    char[] arr = myFile.ReadToEnd().ToCharArray();
                    // Must run before startnode.load. It reads the file's separator characters from
                    // the start of arr and moves zeiger past them, so node parsing begins after them.
                    new Trennzeichen(arr, ref zeiger);
                    // The old root control and the marks on it are removed before the new tree is
                    // parsed and attached, so no later edit goes to a node that is no longer shown.
                    panel2.Controls.Clear();
                    Clipboard.getInstance().markedNode = null;
                    Clipboard.getInstance().markedProp = null;
                    startnode = new Node(null);
                    startnode.load(arr, ref zeiger);
                    panel2.Controls.Add(startnode);
                }
                finally
                {
                    // Also when a malformed file makes the parsing throw.
                    myFile.Close();
                }
            }
        }

        /// <summary>
        /// Wenn der cut-Knopf gedrückt wird wird die Clipboard-Instanz geholt und wenn ein markiertes
        /// Node vorhanden ist wird es an cutNode der Clipboardinstanz weitergegeben.
        /// </summary>
        /// <param name="sender">der Cutknopf</param>
        /// <param name="e"></param>
        private void buttoncutNode_Click(object sender, EventArgs e)
        {
            Clipboard mCB = Clipboard.getInstance();
            // When both a node and a property are marked, the node wins here and in most handlers.
            if (mCB.markedNode != null)
                mCB.cutNode(mCB.markedNode);
            else if (mCB.markedProp != null)
                mCB.cutProp(mCB.markedProp);
        }

        /// <summary>
        /// Wenn der paste-Knopf gedrückt wird wird die Clipboard-Instanz geholt. Wenn ein Node als zuletzt geklickt
        /// gilt, wird unterschieden, ob im letzten Step node zuletzt kopiert oder ein Attribut. Wenn ein Node zuletzt
        /// kopiert wurde, wird das Node an die Funktion pasteNode, ansonsten an die Funktion pasteProp weitergegeben. 
        /// Gleich wird bei den Attributen verfahren.
        /// </summary>
        /// <param name="sender">Der Pasteknopf</param>
        /// <param name="e"></param>
        private void buttonpasteNode_Click(object sender, EventArgs e)
        {
            Clipboard mCB = Clipboard.getInstance();
            if (mCB.markedNode != null)
            {
                // lastcopyNode records whether the last copy or cut was a node or a property,
                // independent of what is marked now.
                if (mCB.lastcopyNode)
                    mCB.pasteNode(mCB.markedNode);
                else
                    mCB.pasteProp(mCB.markedNode);
            }
            else if (mCB.markedProp != null)
            {
                // A marked property pastes into its parent node. A property without a parent is
                // ignored.
                if (mCB.markedProp.getParent() != null)
                    if (mCB.lastcopyNode)
                        mCB.pasteNode(mCB.markedProp.getParent());
                    else
                        mCB.pasteProp(mCB.markedProp.getParent());
            }
        }

        private void buttonmoveup_Click(object sender, EventArgs e)
        {
            Clipboard mCB = Clipboard.getInstance();
            if (mCB.markedNode != null)
            {
                Node myParent = mCB.markedNode.getParent();
                // The root has no parent and cannot move, but it is still refocused.
                if (myParent != null)
                    myParent.moveNodeUp(mCB.markedNode);
                mCB.markedNode.inFocus();
            }
            else if(mCB.markedProp != null)
            {
                Node myParent = mCB.markedProp.getParent();
                if (myParent != null)
                    myParent.movePropUp(mCB.markedProp);
                mCB.markedProp.inFocus();
            }
        }
        private void buttonmovedown_Click(object sender, EventArgs e)
        {
            Clipboard mCB = Clipboard.getInstance();
            if (mCB.markedNode != null)
            {
                Node myParent = mCB.markedNode.getParent();
                if (myParent != null)
                    myParent.moveNodeDown(mCB.markedNode);
                mCB.markedNode.inFocus();
            }
            else if (mCB.markedProp != null)
            {
                Node myParent = mCB.markedProp.getParent();
                if (myParent != null)
                    myParent.movePropDown(mCB.markedProp);
                mCB.markedProp.inFocus();
            }

        }
        private void buttonsave_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                openFileDialog.FileName = saveFileDialog.FileName;
                StreamWriter myFile = new StreamWriter(saveFileDialog.FileName, false, Encoding.Default);
                // Separators are written before the tree, in the same order that load reads them.
                Trennzeichen.getInstance().save(myFile);
                // Indentation depth 0 for the root.
                startnode.save(0, myFile);

                myFile.Close();
            }
        }

        private void buttonnew_Click(object sender, EventArgs e)
        {
            Clipboard mCB = Clipboard.getInstance();
            if (mCB.markedNode != null)
            {
                Node newNode = new Node(null);
                newNode.offen();
                mCB.markedNode.addNode(newNode);
                mCB.markedNode.updateLayout();
                mCB.markedNode.inFocus();
            }
            else if (mCB.markedProp != null)
            {
                // With a property marked, the new node becomes a sibling of that property under
                // its parent.
                Node myParent = mCB.markedProp.getParent();
                if (myParent != null)
                {
                    Node newNode = new Node(null);
                    newNode.offen();
                    myParent.addNode(newNode);
                    myParent.updateLayout();
                    mCB.markedProp.inFocus();
                }
            }
        }

        private void buttondelete_Click(object sender, EventArgs e)
        {
            Clipboard mCB = Clipboard.getInstance();
            if (mCB.markedNode != null)
            {
                Node myParent = mCB.markedNode.getParent();
                // The root node has no parent and is never deleted.
                if (myParent != null)
                {
                    myParent.removeNode(mCB.markedNode);
                    // The mark is cleared so later actions do not target the removed node.
                    mCB.markedNode = null;
                    myParent.updateLayout();
                }
            }
            else if(mCB.markedProp != null)
            {
                Node myParent = mCB.markedProp.getParent();
                if (myParent != null)
                {
                    myParent.removeProp(mCB.markedProp);
                    mCB.markedProp = null;
                    myParent.updateLayout();
                }
            }
        }

        private void buttonnewatt_Click(object sender, EventArgs e)
        {
            Clipboard mCB = Clipboard.getInstance();
            // Unlike the other handlers, a marked property takes precedence over a marked node
            // here.
            if (mCB.markedProp != null)
            {
                Node myParent = mCB.markedProp.getParent();
                if (myParent != null)
                {
                    Property newProp = new Property(null);
                    myParent.addProp(newProp);
                    myParent.updateLayout();
                    mCB.markedProp.inFocus();
                    newProp.updateLayout();
                }

            }
            else if (mCB.markedNode != null)
            {
                Property newProp = new Property(null);
                mCB.markedNode.addProp(newProp);
                mCB.markedNode.updateLayout();
                mCB.markedNode.inFocus();
                newProp.updateLayout();
            }
        }

        private void buttoncopy_Click(object sender, EventArgs e)
        {
            Clipboard mCB = Clipboard.getInstance();
            if (mCB.markedNode != null)
                mCB.copyNode(mCB.markedNode);
            else if (mCB.markedProp != null)
                mCB.copyProp(mCB.markedProp);
        }
    }

    /// <summary>
    /// ist eine Singletonklasse
    /// </summary>
    class Clipboard
    {
        /// <summary>
        /// Created lazily. All handlers share this one instance, so the marks and clipboard content
        /// survive between clicks.
        /// </summary>
        public static Clipboard getInstance()     // Singleton-Ausgabe
        {
            if (instanz == null) instanz = new Clipboard();
            return instanz;
        }

        private static Clipboard instanz = null;
        public Node markedNode = null;
        public Property markedProp = null;
        public bool lastcopyNode = false;

        private Node cNode = null;
        /// <summary>
        /// True: cNode is a detached clone. False: cNode is the live cut node still sitting in the
        /// tree.
        /// </summary>
        private bool bcopyNode = true;
        private Property cProp = null;
        private bool bcopyProp = true;

        /// <summary>
        /// Kopiert ein Node. Das Kopieren das heißt Clonen übernimmt die Klasse Node, die dieses rekursiv macht.
        /// </summary>
        /// <param name="n">das zu kopierende Node</param>
        public void copyNode(Node n)
        {
            // A fresh clone means later edits to the original do not change the clipboard content.
            this.cNode = new Node(null);
            cNode.clone(n);
            this.bcopyNode = true;
            this.lastcopyNode = true;
        }

        /// <summary>
        /// Kopiert ein Attribut. 
        /// </summary>
        /// <param name="p">das zu kopierende Attribut</param>
        public void copyProp(Property p)
        {
            this.cProp = new Property(null);
            cProp.clone(p);
            this.bcopyProp = true;
            this.lastcopyNode = false;
        }

        public void cutNode(Node n)
        {
            // A cut keeps the live node, which stays in the tree until it is pasted.
            this.cNode = n;
            this.bcopyNode = false;
            this.lastcopyNode = true;
        }

        public void pasteNode(Node goal)
        {
            if (cNode == null || goal == null)
                return;

            // Einfügen, wenn kopiert und danach nicht verändert
            if (bcopyNode)
            {
                goal.addNode(cNode);
                goal.updateLayout();
                cNode.inFocus();
                // The clone just inserted now belongs to goal. A new clone is taken so a second
                // paste does not insert the same instance twice.
                this.copyNode(cNode);
            }
            else
            // Einfügen, wenn geschnitten
            {
                Node myParent = cNode.getParent();
                // A cut root has no parent and cannot be moved.
                if (myParent == null)
                    return;                
                // wenn das goal kind von cut ist, passiert nichts
                for (Node cParent = goal.getParent(); cParent != null; cParent = cParent.getParent())
                {
                    if (cParent == cNode)
                        return;
                }
                // wenn das goal cut ist, auch nicht  
                if (goal == cNode)
                    return;

                // The node is detached from its old parent before being attached to goal, so it
                // never has two parents.
                myParent.removeNode(cNode);
                goal.addNode(cNode);
                myParent.updateLayout();
                goal.updateLayout();
                cNode.inFocus();
                // A cut pastes only once. Further pastes do nothing until the next cut or copy.
                cNode = null;
            }
        }

        public void cutProp(Property p)
        {
            this.cProp = p;
            this.bcopyProp = false;
            this.lastcopyNode = false;
        }

        public void pasteProp(Node goal)
        {
            if (cProp == null || goal == null)
                return;
            if (bcopyProp)
            {
                goal.addProp(cProp);
                goal.updateLayout();
                cProp.inFocus();
                // Same pattern as pasteNode. The inserted clone belongs to goal, and a fresh clone
                // stays on the clipboard.
                this.copyProp(cProp);
            }
            else
            {
                Node myParent = cProp.getParent();
                // Removal from the old parent happens before adding to goal.
                myParent.removeProp(cProp);
                goal.addProp(cProp);
                myParent.updateLayout();
                goal.updateLayout();
                cProp.inFocus();
                cProp = null;
            }
        }


    }
}
