using System.Collections.Generic;

namespace LanveRia
{
    /// <summary>
    /// Die einzige Funktion hier ist die Stuff-Funktion
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Mit einem Ersetzungsstring werden Bereiche innerhalb eines Strings überschrieben.
        /// </summary>
        /// <param name="input">Ausgangsstring</param>
        /// <param name="start">Startposition für den zu überschreibenden Bereich. Beginnnt mit 0.</param>
        /// <param name="length">Anzahl der zu überschreibenden Zeichen.</param>
        /// <param name="replaceWith">Inhaltstring</param>
        public static string Stuff(this string input, int start, int length, string replaceWith)
        {
            // The replacement may differ in length from the removed range. Example:
            // "TFTFF".Stuff(1, 1, "T") gives "TTTFF". Remove throws if start plus length exceeds
            // the input.
            return input.Remove(start, length).Insert(start, replaceWith);
        }
    }
}
