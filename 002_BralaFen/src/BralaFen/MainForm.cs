using JaltaDex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using unvell.ReoGrid;

namespace BralaFen
{
    // SKELETON: to be filled by the MainForm work (issue 5).
    public partial class MainForm : Form
    {
        public static ReoGridControl CurrentReogrid { get; set; }
        public static List<ReoGridControl> ReogridList { get; set; }
        public static Worksheet CurrentWorkSheet { get; set; }

        public MainForm(string designFilename, ParameterClass parameterClass, Func<string, Dictionary<string, DataTable>> funtTables)
        {
        }

        public void Prepare()
        {
        }

        public void UpdateMenuAndToolStrips()
        {
        }
    }
}
