using System.Text.RegularExpressions;

namespace WF_TEST_DATAFORM1
{
    public static class Utils
    {
        /// <summary>
        /// Keeps only digits, dots and commas, reads the result as a number (the last dot or comma
        /// being the decimal separator) and formats it with a dot as decimal separator. The
        /// leading minus is put back by hand because the filter strips it.
        /// </summary>
        public static string TransformNumField(string input, string format)
        {
            bool minus = input.StartsWith("-");
            string numberAsText = Regex.Replace(input, @"[^0-9.,]", "");
            // Dots become commas before parsing, which reads the comma as decimal separator (Dutch),
            // whatever the machine's culture. For example, "1.5" becomes "1,5".
            numberAsText = numberAsText.Replace(".", ",");
            // Only the last separator is the decimal one; earlier ones group thousands and are
            // dropped. For example, "1.234,5" and "1,234.5" both become "1234,5".
            int lastComma = numberAsText.LastIndexOf(',');
            if (lastComma >= 0)
                numberAsText = numberAsText.Substring(0, lastComma).Replace(",", "") + numberAsText.Substring(lastComma);
            // An input with no digits counts as zero.
            if (numberAsText.Trim(',') == "")
                numberAsText = "0";
            double number = Convert.ToDouble(numberAsText, new System.Globalization.CultureInfo("nl-NL"));
            string f = number.ToString(format).Replace(",", ".");
            if (minus) f = "-" + f;
            return f;
        }

        /// <summary>
        /// Appends one line to a daily log file, only when logging is on; the folder must already
        /// exist.
        /// </summary>
        public static void Log(string input)
        {
            if (Globals.LOGGING_ON == true)
            {
                string logDay = System.DateTime.Today.ToString("yyyyMMdd");
                string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"QuateNex\QuateNexLog_" + logDay + ".txt");
                string logTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                System.IO.File.AppendAllText(logFile, logTime + " " + input + "\n");

            }
        }
    }
}
