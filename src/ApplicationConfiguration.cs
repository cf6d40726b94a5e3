// Stands for the ApplicationConfiguration class that newer .NET generates at build time; net48 has none.
using System.Windows.Forms;

namespace WF_TEST_DATAFORM1
{
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
