// Main window: lists the records of the working copy under the configured columns and edits them
using System.Drawing;
using System.Windows.Forms;

namespace WF_TEST_DATAFORM1
{
    /// <summary>
    /// Shows the working copy of the chosen CSV file in a list laid out by the config file; a
    /// click on a column header sorts on that column, a second click reverses the order. A new,
    /// changed or deleted record is written back at once to the working copy and the CSV file.
    /// </summary>
    public class FormName_Dataview1 : Form
    {
        private readonly ListView listView1;
        private readonly bool[] columnIsNumeric;
        private readonly string[] columnDecimals;
        private readonly TextBox[] textBoxes;
        // The working copy's lines as read: the line of key k is at index k - 1000; a deleted one is null
        private string[] lines;
        private int sortColumn = -1;
        private SortOrder sortOrder = SortOrder.Ascending;

        public FormName_Dataview1()
        {
            // Start-up sequence: welcome box, csv file, screen, layout and working copy
            FileHandling.ReadConfigFile();

            string[] columnNames = { Globals.COLUMN1_NAME, Globals.COLUMN2_NAME, Globals.COLUMN3_NAME, Globals.COLUMN4_NAME, Globals.COLUMN5_NAME, Globals.COLUMN6_NAME,
                Globals.COLUMN7_NAME, Globals.COLUMN8_NAME, Globals.COLUMN9_NAME, Globals.COLUMN10_NAME, Globals.COLUMN11_NAME, Globals.COLUMN12_NAME };
            string[] columnHeaders = { Globals.COLUMN1_HEADER, Globals.COLUMN2_HEADER, Globals.COLUMN3_HEADER, Globals.COLUMN4_HEADER, Globals.COLUMN5_HEADER, Globals.COLUMN6_HEADER,
                Globals.COLUMN7_HEADER, Globals.COLUMN8_HEADER, Globals.COLUMN9_HEADER, Globals.COLUMN10_HEADER, Globals.COLUMN11_HEADER, Globals.COLUMN12_HEADER };
            int[] columnSizes = { Globals.COLUMN1_SIZE, Globals.COLUMN2_SIZE, Globals.COLUMN3_SIZE, Globals.COLUMN4_SIZE, Globals.COLUMN5_SIZE, Globals.COLUMN6_SIZE,
                Globals.COLUMN7_SIZE, Globals.COLUMN8_SIZE, Globals.COLUMN9_SIZE, Globals.COLUMN10_SIZE, Globals.COLUMN11_SIZE, Globals.COLUMN12_SIZE };
            columnIsNumeric = new[] { Globals.COLUMN1_ISNUMERIC, Globals.COLUMN2_ISNUMERIC, Globals.COLUMN3_ISNUMERIC, Globals.COLUMN4_ISNUMERIC, Globals.COLUMN5_ISNUMERIC, Globals.COLUMN6_ISNUMERIC,
                Globals.COLUMN7_ISNUMERIC, Globals.COLUMN8_ISNUMERIC, Globals.COLUMN9_ISNUMERIC, Globals.COLUMN10_ISNUMERIC, Globals.COLUMN11_ISNUMERIC, Globals.COLUMN12_ISNUMERIC };
            columnDecimals = new[] { Globals.COLUMN1_DECIMALS, Globals.COLUMN2_DECIMALS, Globals.COLUMN3_DECIMALS, Globals.COLUMN4_DECIMALS, Globals.COLUMN5_DECIMALS, Globals.COLUMN6_DECIMALS,
                Globals.COLUMN7_DECIMALS, Globals.COLUMN8_DECIMALS, Globals.COLUMN9_DECIMALS, Globals.COLUMN10_DECIMALS, Globals.COLUMN11_DECIMALS, Globals.COLUMN12_DECIMALS };

            // Set up the form on the selected screen
            this.Text = Globals.DATAFILE1;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = Globals.SELECTEDSCREEN.WorkingArea;

            // List with one column for each configured column, the key first
            listView1 = new ListView
            {
                View = View.Details,
                FullRowSelect = true,
                GridLines = true,
                Dock = DockStyle.Fill,
            };
            for (int i = 0; i < Globals.NBR_COLUMNS; i++)
            {
                listView1.Columns.Add(columnNames[i], columnHeaders[i], columnSizes[i],
                    columnIsNumeric[i] ? HorizontalAlignment.Right : HorizontalAlignment.Left, -1);
            }
            listView1.ColumnClick += ListView1_ColumnClick;
            listView1.SelectedIndexChanged += ListView1_SelectedIndexChanged;

            // The first line is the csv header (key 1000); the records follow
            lines = File.ReadAllLines(Globals.DATAFILE1_WORK);
            for (int i = 1; i < lines.Length; i++)
            {
                listView1.Items.Add(CreateItem(lines[i].Split(',')));
            }

            // Row of edit boxes under the list, each as wide as its column; the key can't be edited
            Panel editPanel = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            textBoxes = new TextBox[Globals.NBR_COLUMNS];
            int x = 0;
            for (int i = 0; i < Globals.NBR_COLUMNS; i++)
            {
                textBoxes[i] = new TextBox { Location = new Point(x, 5), Width = columnSizes[i], ReadOnly = (i == 0) };
                editPanel.Controls.Add(textBoxes[i]);
                x += columnSizes[i];
            }

            // Edit buttons in the 150 pixels the layout keeps for them
            Panel buttonPanel = new Panel { Dock = DockStyle.Right, Width = 150 };
            Button newButton = new Button { Text = "NIEUW", Font = new Font("Arial", 12, FontStyle.Bold), Location = new Point(10, 10), Size = new Size(130, 50) };
            Button changeButton = new Button { Text = "WIJZIG", Font = new Font("Arial", 12, FontStyle.Bold), Location = new Point(10, 70), Size = new Size(130, 50) };
            Button deleteButton = new Button { Text = "VERWIJDER", Font = new Font("Arial", 12, FontStyle.Bold), Location = new Point(10, 130), Size = new Size(130, 50) };
            newButton.Click += NewButton_Click;
            changeButton.Click += ChangeButton_Click;
            deleteButton.Click += DeleteButton_Click;
            buttonPanel.Controls.Add(newButton);
            buttonPanel.Controls.Add(changeButton);
            buttonPanel.Controls.Add(deleteButton);

            // Add controls to the form; the list fills what the panels leave
            this.Controls.Add(listView1);
            this.Controls.Add(buttonPanel);
            this.Controls.Add(editPanel);
        }

        // One row: the key, then each column's value, numeric columns formatted
        private ListViewItem CreateItem(string[] fields)
        {
            ListViewItem item = new ListViewItem(fields[0]);
            for (int j = 1; j < Globals.NBR_COLUMNS; j++)
            {
                string value = j < fields.Length ? fields[j] : "";
                if (columnIsNumeric[j])
                    value = Utils.TransformNumField(value, columnDecimals[j]);
                item.SubItems.Add(value);
            }
            return item;
        }

        // Sort on the clicked column: ascending first, a second click on the same column reverses
        private void ListView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == sortColumn)
            {
                sortOrder = (sortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
            }
            else
            {
                sortColumn = e.Column;
                sortOrder = SortOrder.Ascending;
            }
            listView1.ListViewItemSorter = new ListViewItemComparer(sortColumn, sortOrder);
        }

        // Copy the selected row's values into the edit boxes
        private void ListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                return;
            for (int j = 0; j < textBoxes.Length; j++)
            {
                textBoxes[j].Text = listView1.SelectedItems[0].SubItems[j].Text;
            }
        }

        // The edit boxes as a working-copy line with the given key, numeric columns formatted
        private string LineFromTextBoxes(string key)
        {
            string line = key;
            for (int j = 1; j < textBoxes.Length; j++)
            {
                line += "," + (columnIsNumeric[j] ? Utils.TransformNumField(textBoxes[j].Text, columnDecimals[j]) : textBoxes[j].Text);
            }
            return line;
        }

        // A new record with the next key, appended to the lines and the list
        private void NewButton_Click(object sender, EventArgs e)
        {
            string line = LineFromTextBoxes((1000 + lines.Length).ToString());
            Array.Resize(ref lines, lines.Length + 1);
            lines[lines.Length - 1] = line;
            listView1.Items.Add(CreateItem(line.Split(',')));
            FileHandling.UpdateDatafile(lines);
        }

        // The selected record takes the edit boxes' values, its key kept
        private void ChangeButton_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                return;
            ListViewItem item = listView1.SelectedItems[0];
            string line = LineFromTextBoxes(item.Text);
            lines[Convert.ToInt32(item.Text) - 1000] = line;
            string[] fields = line.Split(',');
            for (int j = 1; j < fields.Length; j++)
            {
                item.SubItems[j].Text = fields[j];
            }
            FileHandling.UpdateDatafile(lines);
        }

        // The selected record leaves the lines and the list
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                return;
            ListViewItem item = listView1.SelectedItems[0];
            lines[Convert.ToInt32(item.Text) - 1000] = null;
            item.Remove();
            FileHandling.UpdateDatafile(lines);
        }
    }
}
