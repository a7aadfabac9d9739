using System.Linq;
using System.Text;
using System.Data;
namespace App.Data2
{
    public class XmlTableExporter
    {
        private string exportFileName = StringUtil.FromBase64Text("ZQB4AHAAbwByAHQARgBpAGwAZQA=");
        private string exportEnabled = StringUtil.FromBase64Text("MQA=");
        private string exportAction = StringUtil.FromBase64Text("");
        private string exportAtClient = StringUtil.FromBase64Text("MQA=");
        private string exportHandler = "";
        private string palette = StringUtil.FromBase64Text("MgA=");
        private string rotateNames = StringUtil.FromBase64Text("MAA=");
        private string animation = StringUtil.FromBase64Text("MQA=");
        private string numDivLines = StringUtil.FromBase64Text("NAA=");
        private string caption = "";
        private string baseFont = StringUtil.FromBase64Text("");
        private string baseFontSize = StringUtil.FromBase64Text("MQAyAA==");
        private string useRoundEdges = StringUtil.FromBase64Text("MQA=");
        private string legendBorderAlpha = StringUtil.FromBase64Text("MAA=");
        private string showToolTipShadow = StringUtil.FromBase64Text("MAA=");
        private string showToolTip = StringUtil.FromBase64Text("MQA=");
        public string BuildXmlRange(DataTable table, int nameColumn, int firstColumn, int lastColumn, string[] labels) {
            int count = lastColumn - firstColumn + 1;
            int[] columns = new int[count];
            for (int i = 0; i < count; i++) {
                columns[i] = firstColumn + i;
            }
            string xml = this.BuildXml(table, nameColumn, columns, labels);

            return xml;
        }        
        
        public string BuildXml(DataTable table, int nameColumn, int[] columns, string[] labels) {
            StringBuilder xml = new StringBuilder();
            xml.AppendLine(StringUtil.FromBase64Text("PAA/AHgAbQBsACAAdgBlAHIAcwBpAG8AbgA9ACIAMQAuADAAIgAgAGUAbgBjAG8AZABpAG4AZwA9ACIAdQB0AGYALQA4ACIAPwA+AA=="));
            string[] header = new string[] {StringUtil.FromBase64Text(""),exportFileName,StringUtil.FromBase64Text("IgAgAGUAeABwAG8AcgB0AEUAbgBhAGIAbABlAGQAPQAiAA=="),exportEnabled,StringUtil.FromBase64Text("IgAgAGUAeABwAG8AcgB0AEEAYwB0AGkAbwBuAD0AIgA="),exportAction,StringUtil.FromBase64Text("IgAgAGUAeABwAG8AcgB0AEEAdABDAGwAaQBlAG4AdAA9ACIA"),exportAtClient,StringUtil.FromBase64Text("IgAgAGUAeABwAG8AcgB0AEgAYQBuAGQAbABlAHIAPQAiAA=="),exportHandler,StringUtil.FromBase64Text("IgAgAHAAYQBsAGUAdAB0AGUAPQAiAA=="),palette,StringUtil.FromBase64Text("IgAgAHIAbwB0AGEAdABlAE4AYQBtAGUAcwA9ACIA"),rotateNames,StringUtil.FromBase64Text("IgAgAGEAbgBpAG0AYQB0AGkAbwBuAD0AIgA="),animation,StringUtil.FromBase64Text("IgAgAG4AdQBtAGQAaQB2AGwAaQBuAGUAcwA9ACIA"),numDivLines,StringUtil.FromBase64Text("IgAgAGMAYQBwAHQAaQBvAG4APQAiAA=="),caption,StringUtil.FromBase64Text("IgBiAGEAcwBlAEYAbwBuAHQAPQAiAA=="),baseFont,StringUtil.FromBase64Text("IgAgAGIAYQBzAGUARgBvAG4AdABTAGkAegBlAD0AIgA="),baseFontSize,StringUtil.FromBase64Text("IgAgAHUAcwBlAFIAbwB1AG4AZABFAGQAZwBlAHMAPQAiAA=="),useRoundEdges,StringUtil.FromBase64Text("IgAgAGwAZQBnAGUAbgBkAEIAbwByAGQAZQByAEEAbABwAGgAYQA9ACIA"),legendBorderAlpha,StringUtil.FromBase64Text("IgAgAHMAaABvAHcAVABvAG8AbABUAGkAcABTAGgAYQBkAG8AdwA9ACIA"),showToolTipShadow,StringUtil.FromBase64Text("IgAgAHMAaABvAHcAVABvAG8AbABUAGkAcAA9ACIA"),showToolTip,StringUtil.FromBase64Text("IgA+AA==")};
            xml.AppendLine(string.Concat(header));
            int rowCount, labelCount;
            rowCount = table.Rows.Count;
            labelCount = labels.Length;
            xml.AppendLine(StringUtil.FromBase64Text(""));
            for (int i = 0; i < labelCount; i++)
            {
                xml.AppendLine(StringUtil.FromBase64Text("") + labels[i] + StringUtil.FromBase64Text("IgAvAD4A"));
            }
            xml.AppendLine(StringUtil.FromBase64Text("PAAvAGMAYQB0AGUAZwBvAHIAaQBlAHMAPgA="));
            for (int n = 0; n < rowCount; n++)
            {
                xml.AppendLine(StringUtil.FromBase64Text("PABkAGEAdABhAHMAZQB0ACAAcwBlAHIAaQBlAHMATgBhAG0AZQA9ACIA") + table.Rows[n][nameColumn].ToString() + StringUtil.FromBase64Text("IgA+AA=="));
                for (int m = 0; m < columns.Length; m++)
                {
                    xml.AppendLine(StringUtil.FromBase64Text("PABzAGUAdAAgAHYAYQBsAHUAZQA9ACIA") + table.Rows[n][columns[m]].ToString() + StringUtil.FromBase64Text("IgAvAD4A"));
                }
                xml.AppendLine(StringUtil.FromBase64Text("PAAvAGQAYQB0AGEAcwBlAHQAPgA="));
            }
            DataTable projected = ReportExporter.ProjectColumns(table, 0, "", columns);
            for (int m = 0; m < columns.Length; m++)
            {
                xml.AppendLine(string.Concat(new string[] {StringUtil.FromBase64Text("PABzAGUAdAAgAGwAYQBiAGUAbAA9ACIA"), labels[m], StringUtil.FromBase64Text("IgAgAHYAYQBsAHUAZQA9ACIA"), projected.Rows[rowCount][columns[m]].ToString(), StringUtil.FromBase64Text("IgAvAD4A")}));
            }
            xml.AppendLine(StringUtil.FromBase64Text("PAAvAGMAaABhAHIAdAA+AA=="));
            return xml.ToString();
        }
    }
}
