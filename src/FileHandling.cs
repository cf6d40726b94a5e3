/*
 * Loads a user-chosen CSV file and its column configuration into the shared Globals fields, and
 * keeps a keyed working copy of the data in the application's local app data folder.
 * ReadConfigFile drives startup: it shows a welcome box, asks for the CSV file and, with several
 * monitors, a screen. It then uses the config file next to the CSV, or one generated from the CSV
 * header. CalculateNbrColumns must run before the config is read, because it also counts the
 * leading comment lines that the reader then skips. CopyDatafileToTemp prefixes each non-empty
 * data line with a numeric key, and UpdateDatafile writes edited lines back through the working
 * file, where CopyTempToDatafile strips that key again.
 */
namespace WF_TEST_DATAFORM1   // file handling
{
    static class FileHandling
    {
        /// <summary>
        /// Expects lines that still carry the key prefix added by CopyDatafileToTemp; empty and
        /// null entries are dropped, the rest go to the working file, and only then is the real
        /// data file rewritten from it without the keys.
        /// </summary>
        public static void UpdateDatafile(string[] lines)
        {
            using (StreamWriter sw = new StreamWriter(Globals.DATAFILE1_WORK))
            {
                foreach (string line in lines)
                {
                    if (line == "")
                        continue;
                    if (line != null)
                        sw.WriteLine(line);
                }
            }
            // Runs after the using block has closed the writer, so the working file is complete
            // and released when CopyTempToDatafile opens it.
            CopyTempToDatafile(Globals.DATAFILE1_WORK, Globals.DATAFILE1);
        }

        /// <summary>
        /// Startup sequence that leaves the data file path, the column settings and the working
        /// copy in Globals; failures stop the process through Environment.Exit instead of
        /// returning. Exit codes: 1 no CSV chosen, 2 screen choice cancelled or more than 12
        /// columns, 3 config version mismatch, 5 generated config missing.
        /// </summary>
        public static void ReadConfigFile()
        {
            String projectCsvFile = "";
            String projectConfigFile = "";

            // APPDATA folder/path, for temp csv en config files. Create folder if not exist
            if (!Directory.Exists(Globals.LOCALAPPDATADIR))
            {
                // The folder holds the working copy, the generated config and the log, so it must
                // exist before any of them is written.
                Directory.CreateDirectory(Globals.LOCALAPPDATADIR);
            }

            // Welcome text shown once at startup, in Dutch like the other user-facing messages.
            string msg = "Welkom bij QuateNex.\n" +
                "\n" +
                "Dit is een volledig functioneel programma.\n" +
                "Het is gratis te downloaden op mijn website,\n" +
                "waar je ook gebruiksinstructies vindt.\n" +
                "\n" +
                "Ik gebruik dit als basis voor maatwerk apps\n" +
                "en het idee is dat hieruit opdrachten komen\n" +
                "voor extra functionaliteit 'op maat'.\n" +
                "\n" +
                "www.dataform-site.example" + "\n" +
                "of: mijn-site.example" + "\n" +
                "\n" +
                "Email: info@dataform-site.example\n" +
                "\n";

            // Tells the user that log files are being written, which happens when Program received
            // exactly one command-line argument.
            if (Globals.LOGGING_ON == true)
            {
                msg += "LOGGING IS ON IN APPDATA\\LOCAL\\QuateNex.";
            }

            Application.EnableVisualStyles();
            CustomMessageBox.ShowMessage(msg, "WELKOM");

            // Create one instance of OpenFileDialog, to show dialog.
            OpenFileDialog openFileDialog1 = new OpenFileDialog
            {
                Title = "SELECTEER EEN CSV BESTAND", // Set the title of the dialog box
                Filter = "csv bestanden (*.csv)|*.csv" // Set a filter for specific file types          
            };

            // Show the dialog box
            openFileDialog1.ShowDialog();
            // Check if user selected a file
            projectCsvFile = openFileDialog1.FileName;
            // A cancelled dialog leaves FileName empty, which File.Exists rejects, so cancelling
            // also ends the program with exit code 1.
            if (!File.Exists(projectCsvFile))
            {
                MessageBox.Show("FOUT: Geen csv bestand gevonden.", "Confimation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Environment.Exit(1);
            }

            // SELECT SCREEN(ONLY IF MULTIPLE SCREENS) TO GET THE SCREEN WIDTH AND HEIGHT. 
            Globals.SELECTEDSCREEN = SelectScreen();
            // SelectScreen returns null only when the selection window was closed without picking
            // a screen.
            if (Globals.SELECTEDSCREEN == null) // user cancelled
            {
                Environment.Exit(2);
            }
            Globals.SCREENWIDTH = Globals.SELECTEDSCREEN.Bounds.Width;

            // CALCULATE FORMAT SIZE FACTOR WITH RESPECT TO USED SCREEN
            double factor = 2560.0 / Globals.SCREENWIDTH;
            // Caps the factor at 1, so it only shrinks layouts wider than 2560 pixels: 1920 gives
            // 2560 / 1920 = 1.33, capped to 1, while 3840 gives 0.667.
            factor = (factor > 1 ? 1 : factor);

            // projectConfigFile named like projectCsvFile with ".config.txt" ; if not exist create a temp config file from the csv header
            projectConfigFile = Path.ChangeExtension(projectCsvFile, ".config.txt");
            // For data.csv the expected config is data.config.txt in the same folder; without one,
            // a config with equal default widths is generated from the CSV header and used
            // instead.
            if (!File.Exists(projectConfigFile))
            {
                // The generated file sits in the app data folder and is rebuilt on every start
                // that finds no config next to the CSV.
                projectConfigFile = CreateTempConfigFile(projectCsvFile, factor);
                if (!File.Exists(projectConfigFile))
                {
                    MessageBox.Show("SYSTEEM FOUT: Configuratie bestand kan niet gemaakt worden.", "Confimation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Environment.Exit(5);
                }
            }

            // column sizes from the config file are used as they are
            factor = 1;

            Utils.Log("ReadConfigFile() CSV file: " + projectCsvFile);
            Utils.Log("ReadConfigFile() CONFIG file: " + projectConfigFile);

            Utils.Log($"ReadConfigFile() Globals.SCREENWIDTH (from config): {Globals.SCREENWIDTH}");

            Utils.Log($"ReadConfigFile() Screen resolution: {Globals.SCREENWIDTH}x{Globals.SELECTEDSCREEN.Bounds.Height} factor: {factor} nbrScreens: {Screen.AllScreens.Length}");
            Utils.Log($"ReadConfigFile() Screen resolution: {Globals.SCREENWIDTH}x{Globals.SELECTEDSCREEN.Bounds.Height} factor: {factor} nbrScreens: {Screen.AllScreens.Length}");

            // HOW MANY COLUMNS : from config file ; 3 lines per column after version, data file and size lines

            Globals.NBR_COLUMNS = CalculateNbrColumns(projectConfigFile);
            // Globals has settings for columns 1 to 12 only. A generated config counts the KEY
            // column as well, so a CSV header with 12 fields gives 13 and ends the program here.
            if (Globals.NBR_COLUMNS > 12)
            {
                MessageBox.Show("FOUT: Er zijn teveel kolommen gedefinieerd");
                Environment.Exit(2);
            }


            // READ FROM CONFIG FILE

            StreamReader sr = new StreamReader(projectConfigFile);

            // Skip the comment lines at the top of the config file
            for (int i = 0; i < Globals.NBR_COMMENTLINES_IN_CONFIGFILE; i++)
            {
                // Skips exactly the comment lines counted by CalculateNbrColumns, which is why
                // that count has to be made before this reader is opened.
                sr.ReadLine();
            }
            // Read version line from config file
            String Version = sr.ReadLine();
            // Config file compatible ?
            if (Globals.CONFIG_VERSION != Version)
            {
                // Any difference from CONFIG_VERSION, including case or trailing spaces, ends the
                // program with exit code 3; a missing line reads as null and also ends here.
                MessageBox.Show("FOUT: Configatie bestand is niet compatibel (" + Version + ")");
                Environment.Exit(3);
            }


            // The config's data file line is read only to advance the reader; the CSV the user
            // chose replaces it on the next line, so a config is never tied to the path written in
            // it.
            Globals.DATAFILE1 = sr.ReadLine();       // data file line, replaced by the selected csv file
            Globals.DATAFILE1 = projectCsvFile;
            // Convert.ToInt32 throws on a blank or non-numeric line, so this line and every column
            // size line must hold a whole number.
            Globals.TOTAL_COLUMN_SIZE = Convert.ToInt32(sr.ReadLine());  // total column size line
            Utils.Log($"ReadConfigFile() Globals.TOTAL_COLUMN_SIZE from CONFIG file: {Globals.TOTAL_COLUMN_SIZE}");

            // Read Colum header and type from config file
            Globals.COLUMN1_HEADER = sr.ReadLine();
            // Columns 1 to 3 are read without checking NBR_COLUMNS, so the config must define at
            // least three of them; column 1 is never marked numeric.
            Globals.COLUMN1_TYPE = sr.ReadLine();
            // factor is 1 at this point, so the size is used as written, e.g. 335 stays 335; the
            // outer conversion only turns the double product back into an int.
            Globals.COLUMN1_SIZE = Convert.ToInt32(Convert.ToInt32(sr.ReadLine())*factor);
            // SUM_OF_COLUMN_SIZES restarts from column 1 here and then adds every column read
            // below.
            Globals.SUM_OF_COLUMN_SIZES = Globals.COLUMN1_SIZE;
            Globals.COLUMN2_HEADER = sr.ReadLine();
            Globals.COLUMN2_TYPE = sr.ReadLine();
            Globals.COLUMN2_SIZE = Convert.ToInt32(Convert.ToInt32(sr.ReadLine()) * factor);
            Globals.SUM_OF_COLUMN_SIZES += Globals.COLUMN2_SIZE;
            // A type starting with N marks a numeric column; its format becomes the type with each
            // N replaced by F, so N2 gives the fixed-point format F2 and N0 gives F0. Other
            // columns keep the default F2 and false.
            if (Globals.COLUMN2_TYPE.StartsWith("N"))
            {
                Globals.COLUMN2_ISNUMERIC = true;
                Globals.COLUMN2_DECIMALS = Globals.COLUMN2_TYPE.Replace("N", "F");
            }
            Globals.COLUMN3_HEADER = sr.ReadLine();
            Globals.COLUMN3_TYPE = sr.ReadLine();
            Globals.COLUMN3_SIZE = Convert.ToInt32(Convert.ToInt32(sr.ReadLine()) * factor);
            Globals.SUM_OF_COLUMN_SIZES += Globals.COLUMN3_SIZE;
            if (Globals.COLUMN3_TYPE.StartsWith("N"))
            {
                Globals.COLUMN3_ISNUMERIC = true;
                Globals.COLUMN3_DECIMALS = Globals.COLUMN3_TYPE.Replace("N", "F");
            }

            // Columns 4 to 12 use the same header, type and size triple and are read only when
            // NBR_COLUMNS reaches their number, so the reader stays aligned with the file.
            if (Globals.NBR_COLUMNS >= 4)
            {
                Globals.COLUMN4_HEADER = sr.ReadLine();
                Globals.COLUMN4_TYPE = sr.ReadLine();
                Globals.COLUMN4_SIZE = Convert.ToInt32(Convert.ToInt32(sr.ReadLine()) * factor);
                Globals.SUM_OF_COLUMN_SIZES += Globals.COLUMN4_SIZE;
                if (Globals.COLUMN4_TYPE.StartsWith("N"))
                {
                    Globals.COLUMN4_ISNUMERIC = true;
                    Globals.COLUMN4_DECIMALS = Globals.COLUMN4_TYPE.Replace("N", "F");
                }
            }
            if (Globals.NBR_COLUMNS >= 5)
            {
                Globals.COLUMN5_HEADER = sr.ReadLine();
                Globals.COLUMN5_TYPE = sr.ReadLine();
                Globals.COLUMN5_SIZE = Convert.ToInt32(Convert.ToInt32(sr.ReadLine()) * factor);
                Globals.SUM_OF_COLUMN_SIZES += Globals.COLUMN5_SIZE;
                if (Globals.COLUMN5_TYPE.StartsWith("N"))
                {
                    Globals.COLUMN5_ISNUMERIC = true;
                    Globals.COLUMN5_DECIMALS = Globals.COLUMN5_TYPE.Replace("N", "F");
                }
            }
            if (Globals.NBR_COLUMNS >= 6)
            {
                Globals.COLUMN6_HEADER = sr.ReadLine();
                Globals.COLUMN6_TYPE = sr.ReadLine();
                Globals.COLUMN6_SIZE = Convert.ToInt32(Convert.ToInt32(sr.ReadLine()) * factor);
                Globals.SUM_OF_COLUMN_SIZES += Globals.COLUMN6_SIZE;
                if (Globals.COLUMN6_TYPE.StartsWith("N"))
                {
                    Globals.COLUMN6_ISNUMERIC = true;
                    Globals.COLUMN6_DECIMALS = Globals.COLUMN6_TYPE.Replace("N", "F");
                }

            }
            if (Globals.NBR_COLUMNS >= 7)
            {
                Globals.COLUMN7_HEADER = sr.ReadLine();
                Globals.COLUMN7_TYPE = sr.ReadLine();
                Globals.COLUMN7_SIZE = Convert.ToInt32(Convert.ToInt32(sr.ReadLine()) * factor);
                Globals.SUM_OF_COLUMN_SIZES += Globals.COLUMN7_SIZE;
                if (Globals.COLUMN7_TYPE.StartsWith("N"))
                {
                    Globals.COLUMN7_ISNUMERIC = true;
                    Globals.COLUMN7_DECIMALS = Globals.COLUMN7_TYPE.Replace("N", "F");
                }
            }
            if (Globals.NBR_COLUMNS >= 8)
            {
                Globals.COLUMN8_HEADER = sr.ReadLine();
                Globals.COLUMN8_TYPE = sr.ReadLine();
                Globals.COLUMN8_SIZE = Convert.ToInt32(Convert.ToInt32(sr.ReadLine()) * factor);
                Globals.SUM_OF_COLUMN_SIZES += Globals.COLUMN8_SIZE;
                if (Globals.COLUMN8_TYPE.StartsWith("N"))
                {
                    Globals.COLUMN8_ISNUMERIC = true;
                    Globals.COLUMN8_DECIMALS = Globals.COLUMN8_TYPE.Replace("N", "F");
                }
            }
            if (Globals.NBR_COLUMNS >= 9)
            {
                Globals.COLUMN9_HEADER = sr.ReadLine();
                Globals.COLUMN9_TYPE = sr.ReadLine();
                Globals.COLUMN9_SIZE = Convert.ToInt32(Convert.ToInt32(sr.ReadLine()) * factor);
                Globals.SUM_OF_COLUMN_SIZES += Globals.COLUMN9_SIZE;
                if (Globals.COLUMN9_TYPE.StartsWith("N"))
                {
                    Globals.COLUMN9_ISNUMERIC = true;
                    Globals.COLUMN9_DECIMALS = Globals.COLUMN9_TYPE.Replace("N", "F");
                }
            }
            if (Globals.NBR_COLUMNS >= 10)
            {
                Globals.COLUMN10_HEADER = sr.ReadLine();
                Globals.COLUMN10_TYPE = sr.ReadLine();
                Globals.COLUMN10_SIZE = Convert.ToInt32(Convert.ToInt32(sr.ReadLine()) * factor);
                Globals.SUM_OF_COLUMN_SIZES += Globals.COLUMN10_SIZE;
                if (Globals.COLUMN10_TYPE.StartsWith("N"))
                {
                    Globals.COLUMN10_ISNUMERIC = true;
                    Globals.COLUMN10_DECIMALS = Globals.COLUMN10_TYPE.Replace("N", "F");
                }
            }
            if (Globals.NBR_COLUMNS >= 11)
            {
                Globals.COLUMN11_HEADER = sr.ReadLine();
                Globals.COLUMN11_TYPE = sr.ReadLine();
                Globals.COLUMN11_SIZE = Convert.ToInt32(Convert.ToInt32(sr.ReadLine()) * factor);
                Globals.SUM_OF_COLUMN_SIZES += Globals.COLUMN11_SIZE;
                if (Globals.COLUMN11_TYPE.StartsWith("N"))
                {
                    Globals.COLUMN11_ISNUMERIC = true;
                    Globals.COLUMN11_DECIMALS = Globals.COLUMN11_TYPE.Replace("N", "F");
                }
            }
            if (Globals.NBR_COLUMNS >= 12)
            {
                Globals.COLUMN12_HEADER = sr.ReadLine();
                Globals.COLUMN12_TYPE = sr.ReadLine();
                Globals.COLUMN12_SIZE = Convert.ToInt32(Convert.ToInt32(sr.ReadLine()) * factor);
                Globals.SUM_OF_COLUMN_SIZES += Globals.COLUMN12_SIZE;
                if (Globals.COLUMN12_TYPE.StartsWith("N"))
                {
                    Globals.COLUMN12_ISNUMERIC = true;
                    Globals.COLUMN12_DECIMALS = Globals.COLUMN12_TYPE.Replace("N", "F");
                }
            }
            // Closed explicitly because this reader is not in a using block.
            sr.Close();

            // test for certain used file names ...
            if (Globals.DATAFILE1.ToUpper().EndsWith("BOEKEN.CSV") || Globals.DATAFILE1.ToUpper().EndsWith("WIJN_CUSTOMIZED.CSV"))
            {
                // Both sides are upper case, so the test ignores case, and it matches any path
                // ending in one of these two names.
                Globals.CUSTOMIZED = true;
            }

            // The working copy is made last, once DATAFILE1 holds the chosen CSV path.
            CopyDatafileToTemp(Globals.DATAFILE1, Globals.DATAFILE1_WORK);


        }  // end ReadConfigFile

        /// <summary>
        /// Returns the only screen directly; otherwise shows a modal list of screens and returns
        /// the one picked, or null when the window is closed without a pick.
        /// </summary>
        private static Screen? SelectScreen()
        {
            Screen? selectedScreen = null;

            // when only one screen, skip dialog
            if (Screen.AllScreens.Count() == 1)
            {
                return Screen.AllScreens[0];
            }

            // Create a new form
            Form selectionForm = new Form()
            {
                Text = "SELECTEER BEELDSCHERM",
                Width = 550,
                Height = 300,
                StartPosition = FormStartPosition.CenterScreen,
            };

            // Create a ListBox to display available screens
            ListBox screenListBox = new ListBox()
            {
                Dock = DockStyle.Top,
                Height = 150,
            };

            // Create an OK button
            Button okButton = new Button()
            {
                Text = "OK",
                Width = 80,
                Height = 50,
            };

            // Create a panel to hold the OK button
            Panel buttonPanel = new Panel()
            {
                Dock = DockStyle.Bottom,
                Height = 150,
                Padding = new Padding(0, 5, 0, 5),
            };
            buttonPanel.Controls.Add(okButton);
            okButton.Dock = DockStyle.Bottom;

            // Populate the ListBox with screen names
            foreach (var screen in Screen.AllScreens)
            {
                // Items are added in Screen.AllScreens order, so a list index maps straight back
                // to the screen at the same index.
                screenListBox.Items.Add($"{screen.DeviceName} ({screen.Bounds.Width}x{screen.Bounds.Height})");
            }

            // Add controls to the form
            selectionForm.Controls.Add(screenListBox);
            selectionForm.Controls.Add(okButton);

            // Event handler for form load to set default focus
            selectionForm.Load += (sender, e) =>
            {
                // Focus goes to the list so a screen can be picked with the keyboard straight
                // away.
                screenListBox.Focus();
                selectionForm.Activate();
            };

            // Event handler for the OK button click
            okButton.Click += (sender, e) =>
            {
                // Clicking OK with nothing selected does nothing and keeps the dialog open.
                if (screenListBox.SelectedIndex >= 0) // Ensure a valid selection
                {
                    selectedScreen = Screen.AllScreens[screenListBox.SelectedIndex];
                    selectionForm.Close();
                }
            };

            // Show the selection form as a modal dialog
            selectionForm.ShowDialog();

            // Return the selected screen
            return selectedScreen;
        }


        /// <summary>
        /// Counts config columns as the lines after the version line divided by three; leading
        /// lines starting with #, \ or // are added to NBR_COMMENTLINES_IN_CONFIGFILE instead.
        /// </summary>
        private static int CalculateNbrColumns(string projectConfigFile)
        {
            int count = 0;
            using (StreamReader sr = new StreamReader(projectConfigFile))
            {
                // after the comment lines and the version line, each column has 3 lines: header, type and size

                string? currentLine;
                while ((currentLine = sr.ReadLine()) != null)
                {
                    // Comment lines are recognised only before the first other line; once the
                    // inner loop starts, every remaining line is counted.
                    if (currentLine.StartsWith("#") || currentLine.StartsWith("\\") || currentLine.StartsWith("//"))
                    {
                        Globals.NBR_COMMENTLINES_IN_CONFIGFILE++;
                        continue;
                    }

                    // The outer loop has already consumed the version line; this loop counts the
                    // data file and size lines plus three lines per column and drains the reader,
                    // so the outer loop ends right after it.
                    while ((currentLine = sr.ReadLine()) != null)
                    {
                        count++;
                    }
                }
                // Integer division drops the two extra lines: 5 columns give 2 + 15 = 17 lines,
                // and 17 / 3 = 5.
                return count / 3;
            }


        }

        /// <summary>
        /// Builds a default config for the CSV: version, CSV path, usable width, a KEY column of
        /// width 70, then one column of type L per header field, all of equal width. It writes this
        /// to TEMPCONFIGFILE, returns that path and also sets DATAFILE1 to the CSV path.
        /// </summary>
        private static string CreateTempConfigFile(String csvFile, double screenFactor)
        {
            Globals.DATAFILE1 = csvFile;
            // screenFactor keeps this at 2560 or less: 3840 * 0.667 = 2560, while 1920 * 1 = 1920.
            double availableWidth = Globals.SCREENWIDTH * screenFactor;      // scaled with the screen factor
            availableWidth -= 150;  // 150 is for edit buttons
            // F0 gives a whole number with no decimals, e.g. 1770.
            String maxWidthAvailable = availableWidth.ToString("F0");
            Utils.Log($"CreateTempConfigFile() width: {availableWidth}");

            // find number of fields in the header line

            int defaultColumnSize = 0;

            int totalColumnSize = 0;
            int nbrFields = 0;
            using (StreamReader sr = new StreamReader(Globals.DATAFILE1))
            {
                string? currentLine;
                while ((currentLine = sr.ReadLine()) != null)
                {
                    // Only the first non-empty line, taken as the header, is used.
                    if (currentLine.Length == 0 || currentLine == "") continue; // this to avoid the last empty field after a comma
                    nbrFields = currentLine.Split(',').Length;
                    // With a 1920-pixel screen: 1920 - 150 = 1770 available, then (1770 - 80) / 5
                    // fields = 338, minus 3 gives 335 per column. A file with no non-empty line
                    // leaves nbrFields and the size at 0.
                    defaultColumnSize = Convert.ToInt32((availableWidth - 80) / nbrFields) - 3; // 80 for the key column, which is always the first field

                    totalColumnSize += defaultColumnSize;
                    break;  // only first line needed
                }
            }

            // VARIABLES INITIALIZATION
            string columnSize = defaultColumnSize.ToString();
            Utils.Log($"CreateTempConfigFile() defaultColumnSize: {defaultColumnSize}");

            // Used only for the log in this method; 5 fields of 335 give 5 * 335 + 70 = 1745. The
            // width written to the config is maxWidthAvailable.
            totalColumnSize = (nbrFields * defaultColumnSize) + 70;  // 70 for ONLY the KEY column (70), which is always the first field
            Utils.Log($"CreateTempConfigFile() actualTotalColumnSize: {totalColumnSize}");


            // CREATE LIST OF STRINGS CONTAINING THE DEFAULT CONFIG FILE LINES

            List<String> csvDbList = new List<string>
        {
                      Globals.CONFIG_VERSION,
            csvFile,
            maxWidthAvailable,              // available width
            "KEY","L","70"                       // KEY taking 70: ONLY in this temp config file
            };


            // FIRST READ HEADER LINE TO ADD THE HEADER TEXTS
            using (StreamReader sr = new StreamReader(Globals.DATAFILE1))
            {
                string? currentLine;
                while ((currentLine = sr.ReadLine()) != null)
                {
                    if (currentLine.Length == 0 || currentLine == "") continue; // this to avoid the last empty field after a comma
                    // Splits on every comma, so each header field becomes one column, upper-cased,
                    // with type L and the shared default size; the break below stops after this
                    // header line.
                    String[] fields = currentLine.Split(',');

                    foreach (String field in fields)
                    {
                        csvDbList.Add(field.ToUpper());
                        csvDbList.Add("L");
                        csvDbList.Add(columnSize);
                    }
                    break;
                }
            }

            // WRITE CONFIG FILE

            using (StreamWriter writer = new StreamWriter(Globals.TEMPCONFIGFILE))
            {
                foreach (String line in csvDbList)
                {
                    writer.WriteLine(line);
                }
            }

            return Globals.TEMPCONFIGFILE??"";
        }

        /// <summary>
        /// Writes each non-empty line of inputFile to outputFile with a running key from 1000, the
        /// header included: A,B becomes 1000,A,B and the next line x,y becomes 1001,x,y. Skipped
        /// blank lines take no key.
        /// </summary>
        public static void CopyDatafileToTemp(String inputFile, String outputFile)
        {
            using (StreamReader reader = new StreamReader(inputFile))
            {
                using (StreamWriter writer = new StreamWriter(outputFile))
                {
                    int key = 1000;
                    string? line;
                    bool firstLine = true;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Length == 0 || line == "") continue; // this to avoid the last empty field after a comma
                        if (firstLine == true)
                        {
                            writer.Write($"{key},{line}");
                            firstLine = false;
                        }
                        else
                        {
                            // The line break is written before each later line, so the output has
                            // no trailing newline.
                            writer.Write($"\n");
                            writer.Write($"{key},{line}");
                        }
                        key++;
                    }
                }
            }
        }

        /// <summary>
        /// Writes each line of inputFile to outputFile with the key prefix removed, ending every
        /// line with a newline; blank lines are kept.
        /// </summary>
        private static void CopyTempToDatafile(String inputFile, String outputFile)
        {
            using (StreamReader reader = new StreamReader(inputFile))
            {
                using (StreamWriter writer = new StreamWriter(outputFile))
                {
                    string? line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Drops everything up to and including the first comma, so 1001,x,y
                        // becomes x,y. A line without a comma is kept whole, because IndexOf gives
                        // -1 and the substring then starts at 0.
                        writer.WriteLine(line.Substring(line.IndexOf(",") + 1));
                    }

                }
            }
        }
    }

}
