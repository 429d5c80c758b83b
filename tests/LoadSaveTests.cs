/*
 * Tests that reading a file into a Node tree and writing it back gives the expected text. Baum
 * turns lines into file text. It loads by first building a Trennzeichen, which becomes the
 * singleton the Node code reads, and it saves by writing that singleton's separators and then the
 * tree into memory. Parallel runs are turned off because the separator and Clipboard singletons
 * are shared by all tests.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConfigReaderWriter
{
    /// <summary>
    /// Load und Save wie in Form1.buttonload_Click und buttonsave_Click, nur ohne Dateidialog.
    /// </summary>
    static class Baum
    {
        public static string text(params string[] zeilen)
        {
            // The trailing newline matches what WriteLine leaves after the last line, so round
            // trips compare equal.
            return string.Join(Environment.NewLine, zeilen) + Environment.NewLine;
        }

        public static Node load(string text)
        {
            char[] arr = text.ToCharArray();
            int zeiger = 0;
            // The constructor replaces the singleton and moves the cursor past the separator line,
            // so the root load starts at the root name.
            new Trennzeichen(arr, ref zeiger);
            Node startnode = new Node(null);
            startnode.load(arr, ref zeiger);
            return startnode;
        }

        public static string save(Node startnode)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter myFile = new StreamWriter(stream);
            Trennzeichen.getInstance().save(myFile);
            startnode.save(0, myFile);
            myFile.Flush();
            // A StreamWriter made on a stream writes UTF-8 with no byte-order mark by default, so
            // the decoded string starts with the separators.
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }

    public class LoadSaveTests
    {
        [Fact]
        public void loadThenSaveGivesTheSameText()
        {
            string datei = Baum.text("{}=;", "server", "{", "\tport = 8080;", "\ttitle = \"Main; {test}\";",
                "\tlog", "\t{", "\t\tlevel = debug;", "\t}", "}");
            // The quoted title keeps its ; and braces because lesen steps over quoted text.
            Assert.Equal(datei, Baum.save(Baum.load(datei)));
        }

        [Fact]
        public void otherSeparatorsAndPropertiesBeforeChildNodes()
        {
            string datei = Baum.text("[]:,", "root", "[", "\tkind", "\t[", "\t\tx : \"a,[b]\",", "\t]", "\tc : 3 4,", "]");
            string erwartet = Baum.text("[]:,", "root", "[", "\tc : 3 4,", "\tkind", "\t[", "\t\tx : \"a,[b]\",", "\t]", "]");
            // The child kind comes back after c, since save writes all rows before child nodes.
            Assert.Equal(erwartet, Baum.save(Baum.load(datei)));
        }

        [Fact]
        public void emptyRootSavesDefaultSeparatorsAndLoadsAgain()
        {
            // wie vor dem ersten Load
            typeof(Trennzeichen).GetField("instanz", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // A new root has an empty name, which is written as an empty line.
            string datei = Baum.save(new Node(null));
            Assert.Equal(Baum.text("{}=;", "", "{", "}"), datei);
            Assert.Equal(datei, Baum.save(Baum.load(datei)));
        }
    }
}
