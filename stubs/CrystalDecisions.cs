// Stand-in for CrystalDecisions (the report renderer, which no registry serves): a ReportClass that
// takes the program's rows and parameters and prints them as plain text lines, through
// System.Drawing.Printing, on the printer that PrinterSettings.PrinterName names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace CrystalDecisions.Shared
{
    /// <summary>The text lines of one data row, a property a line, as the stand-in prints them.</summary>
    internal static class ReportLines
    {
        public static string Row(object row)
        {
            return "----\n" + string.Join("\n", row.GetType().GetProperties().Select(p => p.Name + ": " + p.GetValue(row, null)));
        }
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportClass
    {
        private readonly List<string> rows = new List<string>();
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetDataSource(IEnumerable enumerable)
        {
            rows.Clear();
            foreach (object row in enumerable)
            {
                rows.Add(CrystalDecisions.Shared.ReportLines.Row(row));
            }
        }

        public void SetParameterValue(string name, object val)
        {
            parameters[name] = val;
        }

        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool reformatReport)
        {
            var lines = new Queue<string>(parameters.Select(p => p.Key + ": " + p.Value)
                .Concat(rows).SelectMany(line => line.Split('\n')));
            using (var document = new PrintDocument())
            using (var font = new Font(FontFamily.GenericSansSerif, 9))
            {
                document.PrinterSettings = printerSettings;
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    while (lines.Count > 0 && y + font.GetHeight(e.Graphics) < e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines.Dequeue(), font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.GetHeight(e.Graphics);
                    }
                    e.HasMorePages = lines.Count > 0;
                };
                document.Print();
            }
        }
    }
}
