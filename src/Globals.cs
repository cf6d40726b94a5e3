/*
 * Process-wide settings shared by the file handling, logging and forms.
 * FileHandling.ReadConfigFile fills in the data file path, the screen, the column count and each
 * column's header, type, size and number format. Column settings exist as fixed fields for columns
 * 1 to 12 only, which is why more columns are refused at startup.
 */
namespace WF_TEST_DATAFORM1
{
    public static class Globals
    {
        /// <summary>
        /// Null at start; set to the chosen CSV path before the working copy is made.
        /// </summary>
        public static string DATAFILE1;  // name of the selected csv data file
        public static int SCREENWIDTH = 0;     // SCREENWIDTH of the main form/screen
        /// <summary>
        /// Null until a screen is chosen; its Bounds width becomes SCREENWIDTH.
        /// </summary>
        public static Screen SELECTEDSCREEN = null;  // keep a global instance so we can save its SCREENWIDTH/height etc.
        /// <summary>
        /// Set by Program when exactly one command-line argument is given; Utils.Log writes nothing
        /// while this is false.
        /// </summary>
        public static bool LOGGING_ON = false;
        public static int NBR_COLUMNS = 0;     // columns in CSV File and in datagridview ...
        /// <summary>
        /// Incremented by CalculateNbrColumns for each leading comment line; ReadConfigFile skips
        /// that many lines before reading the version line.
        /// </summary>
        public static int NBR_COMMENTLINES_IN_CONFIGFILE = 0;
        /// <summary>
        /// Sum of the column sizes read from the config file.
        /// </summary>
        public static int SUM_OF_COLUMN_SIZES = 0;
        /// <summary>
        /// Read from the config line after the data file line; for a generated config it is the
        /// usable screen width, e.g. 1770.
        /// </summary>
        public static int TOTAL_COLUMN_SIZE = 0;
        /// <summary>
        /// Ends with a backslash, so the paths below just append a file name. Static initializers
        /// run in declaration order, so this field must stay above them.
        /// </summary>
        public static String LOCALAPPDATADIR = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + @"QuateNex\";
        public static String DATAFILE1_WORK = LOCALAPPDATADIR + "_Temp_Work_File_.csv";
        public static String TEMPCONFIGFILE = LOCALAPPDATADIR + "_TEMP_Config_.txt";
        /// <summary>
        /// Set when the data file name ends with one of two specific CSV names.
        /// </summary>
        public static bool CUSTOMIZED = false;

        /// <summary>
        /// Must equal the config file's version line exactly, and is written as that line in
        /// generated configs.
        /// </summary>
        public static string CONFIG_VERSION = "CONFIG_VERSION=1.1";
        public static string COLUMN1_NAME = "Col1";
        public static Boolean COLUMN1_ISNUMERIC = false;
        /// <summary>
        /// Default number format; for a numeric column ReadConfigFile replaces it with the column
        /// type, with N turned into F.
        /// </summary>
        public static string COLUMN1_DECIMALS = "F2";
        public static Boolean COLUMN1_ISDATE = false;
        public static string COLUMN2_NAME = "Col2";
        public static Boolean COLUMN2_ISNUMERIC = false;
        public static string COLUMN2_DECIMALS = "F2";
        public static Boolean COLUMN2_ISDATE = false;
        public static string COLUMN3_NAME = "Col3";
        public static Boolean COLUMN3_ISNUMERIC = false;
        public static string COLUMN3_DECIMALS = "F2";
        public static Boolean COLUMN3_ISDATE = false;
        public static string COLUMN4_NAME = "Col4";
        public static Boolean COLUMN4_ISNUMERIC = false;
        public static string COLUMN4_DECIMALS = "F2";
        public static Boolean COLUMN4_ISDATE = false;
        public static string COLUMN5_NAME = "Col5";
        public static Boolean COLUMN5_ISNUMERIC = false;
        public static string COLUMN5_DECIMALS = "F2";
        public static Boolean COLUMN5_ISDATE = false;
        public static string COLUMN6_NAME = "Col6";
        public static Boolean COLUMN6_ISNUMERIC = false;
        public static string COLUMN6_DECIMALS = "F2";
        public static Boolean COLUMN6_ISDATE = false;
        public static string COLUMN7_NAME = "Col7";
        public static Boolean COLUMN7_ISNUMERIC = false;
        public static string COLUMN7_DECIMALS = "F2";
        public static Boolean COLUMN7_ISDATE = false;
        public static string COLUMN8_NAME = "Col8";
        public static Boolean COLUMN8_ISNUMERIC = false;
        public static string COLUMN8_DECIMALS = "F2";
        public static Boolean COLUMN8_ISDATE = false;
        public static string COLUMN9_NAME = "Col9";
        public static Boolean COLUMN9_ISNUMERIC = false;
        public static string COLUMN9_DECIMALS = "F2";
        public static Boolean COLUMN9_ISDATE = false;
        public static string COLUMN10_NAME = "Col10";
        public static Boolean COLUMN10_ISNUMERIC = false;
        public static string COLUMN10_DECIMALS = "F2";
        public static Boolean COLUMN10_ISDATE = false;
        public static string COLUMN11_NAME = "Col11";
        public static Boolean COLUMN11_ISNUMERIC = false;
        public static string COLUMN11_DECIMALS = "F2";
        public static Boolean COLUMN11_ISDATE = false;
        public static string COLUMN12_NAME = "Col12";
        public static Boolean COLUMN12_ISNUMERIC = false;
        public static string COLUMN12_DECIMALS = "F2";
        public static Boolean COLUMN12_ISDATE = false;

        /// <summary>
        /// Filled from each column's header, type and size lines in the config; ReadConfigFile does
        /// not assign columns beyond NBR_COLUMNS.
        /// </summary>
        public static string COLUMN1_HEADER;
        public static string COLUMN1_TYPE;
        public static int COLUMN1_SIZE;
        public static string COLUMN2_HEADER;
        public static string COLUMN2_TYPE;
        public static int COLUMN2_SIZE;
        public static string COLUMN3_HEADER;
        public static string COLUMN3_TYPE;
        public static int COLUMN3_SIZE;
        public static string COLUMN4_HEADER;
        public static string COLUMN4_TYPE;
        public static int COLUMN4_SIZE;
        public static string COLUMN5_HEADER;
        public static string COLUMN5_TYPE;
        public static int COLUMN5_SIZE;
        public static string COLUMN6_HEADER;
        public static string COLUMN6_TYPE;
        public static int COLUMN6_SIZE;
        public static string COLUMN7_HEADER;
        public static string COLUMN7_TYPE;
        public static int COLUMN7_SIZE;
        public static string COLUMN8_HEADER;
        public static string COLUMN8_TYPE;
        public static int COLUMN8_SIZE;
        public static string COLUMN9_HEADER;
        public static string COLUMN9_TYPE;
        public static int COLUMN9_SIZE;
        public static string COLUMN10_HEADER;
        public static string COLUMN10_TYPE;
        public static int COLUMN10_SIZE;
        public static string COLUMN11_HEADER;
        public static string COLUMN11_TYPE;
        public static int COLUMN11_SIZE;
        public static string COLUMN12_HEADER;
        public static string COLUMN12_TYPE;
        public static int COLUMN12_SIZE;
    }
}
