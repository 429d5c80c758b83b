using System.IO;

namespace ConfigReaderWriter
{
    /// <summary>
    /// Die Trennzeichen der Datei (erste Zeile): Node-Anfang, Node-Ende, Zuweisung, Property-Ende.
    /// Singletonklasse wie Clipboard: die zuletzt gelesenen gelten.
    /// </summary>
    class Trennzeichen
    {
        private static Trennzeichen instanz = null;
        public char nodeBegin = '{';
        public char nodeEnd = '}';
        public char assign = '=';
        public char propEnd = ';';

        /// <summary>
        /// Vor jedem Load gelten die Standardzeichen {}=;
        /// </summary>
        public static Trennzeichen getInstance()
        {
            if (instanz == null) instanz = new Trennzeichen();
            return instanz;
        }

        private Trennzeichen()
        {
        }

        /// <summary>
        /// Liest die vier Zeichen ab zeiger und setzt zeiger hinter sie und den Zeilenumbruch.
        /// </summary>
        public Trennzeichen(char[] arr, ref int zeiger)
        {
            nodeBegin = arr[zeiger];
            nodeEnd = arr[zeiger + 1];
            assign = arr[zeiger + 2];
            propEnd = arr[zeiger + 3];
            zeiger += 4;
            if (zeiger < arr.Length && arr[zeiger] == '\r') zeiger++;
            if (zeiger < arr.Length && arr[zeiger] == '\n') zeiger++;
            instanz = this;
        }

        public void save(StreamWriter myFile)
        {
            myFile.WriteLine(new string(new char[] { nodeBegin, nodeEnd, assign, propEnd }));
        }
    }
}
