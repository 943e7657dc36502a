using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>
        /// The open forms, translated again when the language changes.
        /// </summary>
        public static List<Form> TranslateForms { get; } = new List<Form>();

        public static void Debug(string message, string source)
        {
            Trace.WriteLine(message, source);
        }
    }
}
