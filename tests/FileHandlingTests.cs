/*
 * Exercises the file and utility helpers against temp files: the layout built from a CSV header
 * and its column count, the save of edited working-copy lines to both files, the row comparer both
 * ways, and the log switch. Private FileHandling methods are reached by reflection, and each test
 * sets the static Globals it needs before calling.
 */
using System.Reflection;
using Xunit;

// Globals is static: the tests that set it run one after the other
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WF_TEST_DATAFORM1.Tests
{
    public class FileHandlingTests
    {
        /// <summary>
        /// Looks up a non-public static FileHandling method by name and runs it; a misspelled name
        /// gives a null method and so an exception on Invoke.
        /// </summary>
        private static object CallPrivate(string name, params object[] args) =>
            typeof(FileHandling).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

        [Fact]
        public void LayoutMadeFromCsvHeaderIsReadBackWithKeyColumn()
        {
            string csvFile = Path.GetTempFileName();
            File.WriteAllText(csvFile, "naam,prijs,land\nAppel,12.5,NL\n");
            Globals.TEMPCONFIGFILE = Path.GetTempFileName();
            // The expected layout width of 1770 follows from this 1920.
            Globals.SCREENWIDTH = 1920;

            string configFile = (string)CallPrivate("CreateTempConfigFile", csvFile, 1.0);

            // (1770 - 80) / 3 = 563, less 3 for each column
            Assert.Equal(new[] { "CONFIG_VERSION=1.1", csvFile, "1770", "KEY", "L", "70",
                "NAAM", "L", "560", "PRIJS", "L", "560", "LAND", "L", "560" }, File.ReadAllLines(configFile));
            // Reset first, since the count is static and may be left over from another test.
            Globals.NBR_COMMENTLINES_IN_CONFIGFILE = 0;
            // Four columns: the added KEY plus the three CSV header names.
            Assert.Equal(4, CallPrivate("CalculateNbrColumns", configFile));
            Assert.Equal(0, Globals.NBR_COMMENTLINES_IN_CONFIGFILE);

            // comment lines at the top are counted apart and leave the column count as it is
            File.WriteAllLines(configFile, new[] { "# fruit", "\\ layout", "// v1" }.Concat(File.ReadAllLines(configFile)));
            Assert.Equal(4, CallPrivate("CalculateNbrColumns", configFile));
            Assert.Equal(3, Globals.NBR_COMMENTLINES_IN_CONFIGFILE);
        }

        [Fact]
        public void EditedLinesAreSavedToWorkingCopyAndCsvWithoutKeys()
        {
            Globals.DATAFILE1 = Path.GetTempFileName();
            Globals.DATAFILE1_WORK = Path.GetTempFileName();
            // The empty third line gets no key, so Banaan is 1002, not 1003.
            File.WriteAllText(Globals.DATAFILE1, "naam,prijs\nAppel,1\n\nBanaan,2\nCitroen,3\nDadel,4\n");
            FileHandling.CopyDatafileToTemp(Globals.DATAFILE1, Globals.DATAFILE1_WORK);
            string[] lines = File.ReadAllLines(Globals.DATAFILE1_WORK);
            Assert.Equal("1002,Banaan,2", lines[2]);

            // The null and empty lines are left out of both files, and the other keys are not
            // renumbered, so Dadel keeps 1004; the CSV gets the same lines with the key field
            // stripped.
            lines[1] = "1001,Appel,1.50";
            lines[2] = null;
            lines[3] = "";
            lines = lines.Append("1005,Eik,5").ToArray();
            FileHandling.UpdateDatafile(lines);

            Assert.Equal(new[] { "naam,prijs", "Appel,1.50", "Dadel,4", "Eik,5" }, File.ReadAllLines(Globals.DATAFILE1));
            Assert.Equal(new[] { "1000,naam,prijs", "1001,Appel,1.50", "1004,Dadel,4", "1005,Eik,5" }, File.ReadAllLines(Globals.DATAFILE1_WORK));
        }

        [Fact]
        public void ComparerSortsRowsOnSubItemBothWays()
        {
            ListViewItem[] rows = {
                new ListViewItem(new[] { "1001", "Citroen" }),
                new ListViewItem(new[] { "1002", "Appel" }),
                new ListViewItem(new[] { "1003", "Banaan" }),
            };

            // Sorts on SubItem 1, the fruit name; descending gives the exact reverse.
            Array.Sort(rows, new ListViewItemComparer(1, SortOrder.Ascending));
            Assert.Equal(new[] { "1002", "1003", "1001" }, rows.Select(r => r.Text));
            Array.Sort(rows, new ListViewItemComparer(1, SortOrder.Descending));
            Assert.Equal(new[] { "1001", "1003", "1002" }, rows.Select(r => r.Text));
        }

        [Fact]
        public void LogWritesToDayFileOnlyWhenOn()
        {
            Directory.CreateDirectory(Globals.LOCALAPPDATADIR);
            string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                @"QuateNex\QuateNexLog_" + DateTime.Today.ToString("yyyyMMdd") + ".txt");
            // Unique messages keep lines from earlier runs in the same day file from matching.
            string on = "log aan " + Guid.NewGuid(), off = "log uit " + Guid.NewGuid();
            try
            {
                Globals.LOGGING_ON = true;
                Utils.Log(on);
                Globals.LOGGING_ON = false;
                Utils.Log(off);
            }
            finally
            {
                // Logging is switched off again even if a call throws.
                Globals.LOGGING_ON = false;
            }

            string log = File.ReadAllText(logFile);
            // The message must follow a space and end its own line.
            Assert.Contains(" " + on + "\n", log);
            Assert.DoesNotContain(off, log);
        }
    }
}
