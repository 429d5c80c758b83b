/*
 * Drives the real Form1 buttons against a small loaded tree: r with rows p and q and children a
 * (holding x and c) and b. The constructor puts this tree in place of Form1's panel2 content,
 * opens only the root so a's contents stay hidden, shows the form and clears both marks. Helpers
 * find TextBoxes by text anywhere in the control tree, mark by focusing the first match, press a
 * button by its control name, and flatten the saved text into one line, so each test compares a
 * single string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ConfigReaderWriter
{
    /// <summary>
    /// Die Knöpfe des gezeigten Form1 auf einem geladenen Baum, dessen Wurzel offen ist.
    /// Markiert wird, wie beim Anklicken, über den Fokus einer TextBox.
    /// </summary>
    public class EditTests : IDisposable
    {
        private Form1 form = new Form1();
        private Node root = Baum.load(Baum.text("{}=;", "r", "{", "\tp = 1;", "\tq = 2;",
            "\ta", "\t{", "\t\tx = 3;", "\t\tc", "\t\t{", "\t\t}", "\t}", "\tb", "\t{", "\t}", "}"));

        public EditTests()
        {
            Control panel2 = form.Controls.Find("panel2", true)[0];
            panel2.Controls.Clear();
            panel2.Controls.Add(root);
            root.offen();
            // The form is shown because Focus, and with it the Enter event that sets marks, works
            // only on shown, visible controls.
            form.Show();
            // The Clipboard singleton outlives each test instance, so marks left by an earlier
            // test are cleared here.
            Clipboard.getInstance().markedNode = null;
            Clipboard.getInstance().markedProp = null;
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private static List<TextBox> boxes(Control c, string text)
        {
            List<TextBox> liste = new List<TextBox>();
            foreach (Control k in c.Controls)
            {
                if (k is TextBox && k.Text == text)
                    liste.Add((TextBox)k);
                // Visible is not checked, so hidden rows are found too, in Controls order.
                liste.AddRange(boxes(k, text));
            }
            return liste;
        }

        private void mark(string text)
        {
            boxes(form, text)[0].Focus();
        }

        private void press(string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        /// <summary>
        /// Load über den Dateidialog, den ein Timer mit dem vorgegebenen Dateinamen bestätigt.
        /// </summary>
        private void load(string datei)
        {
            // The dialog field is private, so reflection is used to reach it and preset the file
            // name.
            OpenFileDialog dialog = (OpenFileDialog)typeof(Form1).GetField("openFileDialog",
                BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            dialog.FileName = datei;
            // ShowDialog blocks in its own message loop; the timer ticks inside that loop and
            // presses the accept button of the other open form, the dialog.
            Timer timer = new Timer();
            timer.Tick += delegate
            {
                // Stopping first makes the tick run only once.
                timer.Stop();
                foreach (Form f in Application.OpenForms)
                    if (f != form && f.AcceptButton != null)
                    {
                        f.AcceptButton.PerformClick();
                        break;
                    }
            };
            timer.Start();
            press("buttonload");
        }

        /// <summary>
        /// Der gespeicherte Text in einer Zeile, ohne Einrückung.
        /// </summary>
        private string saved()
        {
            // Example: a root r with the row p = 1 becomes "{}=; r { p = 1; }".
            return string.Join(" ", Baum.save(root).Split('\n').Select(z => z.Trim()).Where(z => z != ""));
        }

        [Fact]
        public void loadReplacesTheTreeReleasesTheFileAndDropsTheMarks()
        {
            // Ein eigener, leerer Ordner: der Dateidialog liest ihn beim Öffnen ein; in einem vollen /tmp blieb er unter Mono hängen
            string ordner = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(ordner);
            string datei = Path.Combine(ordner, "a.conf");
            File.WriteAllText(datei, "{}");
            // Two chars are too few for the four separators, so the Trennzeichen constructor reads
            // past the array end.
            Assert.Throws<IndexOutOfRangeException>(() => load(datei));
            // Die Datei ist wieder frei zum Schreiben
            File.WriteAllText(datei, Baum.text("{}=;", "s", "{", "}"));
            // Marking a on the old tree before the load lets the test check that the load drops
            // this mark.
            mark("a");
            load(datei);
            Directory.Delete(ordner, true);
            Assert.Single(boxes(form, "s"));
            Assert.Empty(boxes(form, "r"));
            // Die Marke auf dem alten Baum gilt nicht mehr
            press("buttonnew");
            // root still holds the old tree; had the mark on a survived, a new node would show up
            // under a here.
            Assert.Equal("{}=; r { p = 1; q = 2; a { x = 3; c { } } b { } }", saved());
        }

        [Fact]
        public void focusMarksItsItemAndClearsTheOther()
        {
            Clipboard mCB = Clipboard.getInstance();
            mark("a");
            // A TextBox's Parent is its Node or Property, which is what gets marked.
            Assert.Same(boxes(form, "a")[0].Parent, mCB.markedNode);
            Assert.Null(mCB.markedProp);
            mark("1");
            Assert.Same(boxes(form, "1")[0].Parent, mCB.markedProp);
            Assert.Null(mCB.markedNode);
        }

        [Fact]
        public void toggleShowsAndHidesChildrenAndMovesWhatFollows()
        {
            Node a = (Node)boxes(form, "a")[0].Parent;
            Node b = (Node)boxes(form, "b")[0].Parent;
            Button knopf = a.Controls.OfType<Button>().First();
            int bTop = b.Top;
            knopf.PerformClick();
            Assert.Equal("-", knopf.Text);
            Assert.True(boxes(form, "3")[0].Parent.Visible);
            // b moves because opening a relayouts a and then r, which stacks b below the now
            // taller a.
            Assert.True(b.Top > bTop);
            knopf.PerformClick();
            Assert.Equal("+", knopf.Text);
            Assert.False(boxes(form, "3")[0].Parent.Visible);
            Assert.Equal(bTop, b.Top);
        }

        [Fact]
        public void newNodeAndNewProp()
        {
            mark("b");
            press("buttonnew");
            mark("2");
            press("buttonnewatt");
            // The new node has an empty name and is saved as "{ }". The new row lands in r, the
            // parent of q, and is saved as "= ;".
            Assert.Equal("{}=; r { p = 1; q = 2; = ; a { x = 3; c { } } b { { } } }", saved());
        }

        [Fact]
        public void deleteRemovesTheItemButNeverTheRoot()
        {
            mark("1");
            press("buttondelete");
            mark("a");
            press("buttondelete");
            mark("r");
            press("buttondelete");
            // Marking the root and deleting leaves it in place, so r remains.
            Assert.Equal("{}=; r { q = 2; b { } }", saved());
        }

        [Fact]
        public void pastedCopiesAreIndependent()
        {
            mark("a");
            press("buttoncopy");
            mark("b");
            press("buttonpasteNode");
            press("buttonpasteNode");
            mark("2");
            press("buttoncopy");
            mark("a");
            // The same paste button puts a copied Property into the marked node.
            press("buttonpasteNode");
            List<TextBox> x = boxes(form, "3");
            x[0].Text = "7";
            x[1].Text = "8";
            // Each pasted copy has its own boxes, so 7 and 8 each show up only in the copy where
            // they were typed.
            Assert.Equal("{}=; r { p = 1; q = 2; a { x = 7; q = 2; c { } } b { a { x = 8; c { } } a { x = 3; c { } } } }", saved());
        }

        [Fact]
        public void cutNodeMovesOnceAndNeverIntoItsDescendant()
        {
            ((Node)boxes(form, "a")[0].Parent).offen();
            mark("a");
            press("buttoncutNode");
            mark("c");
            press("buttonpasteNode");
            // Pasting into c, a descendant of a, leaves the tree unchanged.
            Assert.Equal("{}=; r { p = 1; q = 2; a { x = 3; c { } } b { } }", saved());
            mark("b");
            press("buttonpasteNode");
            mark("r");
            // A second paste after the move adds nothing.
            press("buttonpasteNode");
            Assert.Equal("{}=; r { p = 1; q = 2; b { a { x = 3; c { } } } }", saved());
        }

        [Fact]
        public void upAndDownKeepTheEnds()
        {
            mark("p");
            press("buttonmoveup");
            mark("b");
            press("buttonmovedown");
            // The first row cannot go up and the last node cannot go down, so nothing changes.
            Assert.Equal("{}=; r { p = 1; q = 2; a { x = 3; c { } } b { } }", saved());
            mark("p");
            press("buttonmovedown");
            mark("b");
            press("buttonmoveup");
            Assert.Equal("{}=; r { q = 2; p = 1; b { } a { x = 3; c { } } }", saved());
        }
    }
}
