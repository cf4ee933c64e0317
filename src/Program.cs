/*
 * Runs the main window, and once it closes fills an eight-slot record store and prints one
 * record's Status and Message to the console. Each slot is write-once: writing to a filled slot
 * prints a notice instead.
 */
using System;
using System.Windows.Forms;

namespace LanveRia
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Blocks until the main window closes, so the record code below runs only afterwards.
            Application.Run(new Main_wnd());

            JSonData oJSonData = new JSonData();

            oJSonData[0] = new data("communication", "true", "Success", "0");
            oJSonData[1] = new data("communication", "true", "Success", "0");
            oJSonData[2] = new data("communication", "true", "Success", "0");
            oJSonData[3] = new data("communication", "true", "Success", "0");

            // Slot 1 holds Status "communication" and Message "true", so this prints those two
            // values.
            Console.WriteLine("Name: {0}, {1}", oJSonData[1].Status, oJSonData[1].Message);

            Console.ReadLine();
        } // Main

    } // class

    class JSonData
    {
        // Array der Objekte erstellen
        private data[] aData = new data[8];

        // Konstruktor
        public JSonData() { }

        // Indexer
        public data this[int index]
        {
            get
            {
                // Returns null for a slot that was never set.
                return aData[index];
            } // get

            set
            {
                // A repeat assignment keeps the first record, so writes are write-once per index.
                // Indices outside 0–7 throw IndexOutOfRangeException.
                if (aData[index] == null)
                    aData[index] = value;
                else
                    Console.WriteLine("Der Index {0} ist bereits belegt", index);
            } // set

        } // indexer

    } // row-record

    class data
    {
        // Datenrecord
        public string Status, Message, Limit, Offset;
        public data(string status, string message, string limit, string offset)
        {
            Status = status;
            Message = message;
            Limit = limit;
            Offset = offset;
        }
    }
} // NAMESPACE
