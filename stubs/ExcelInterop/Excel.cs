// Stand-in for the Excel interop (Microsoft.Office.Interop.Excel): Excel is a host program that
// can't run here. Only the members that RobotExcelPrint and RobotCalculation call exist; the
// workbook work (open the template, set and clear cells, save as .xlsx) is done by ClosedXML.
// There is no printer or screen here: the preview and print calls do nothing, Hwnd is 0.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlWindows = 2 }

    public enum XlWindowState { xlMaximized = -4137 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public class Application
    {
        public bool Visible { get; set; }
        public XlWindowState WindowState { get; set; }
        public int Hwnd { get { return 0; } }
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(string filename, object updateLinks, object readOnly, object format, object password,
            object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable,
            object notify, object converter, object addToMru, object local, object corruptLoad)
        {
            return new Workbook(new XLWorkbook(filename));
        }
    }

    public class Workbook
    {
        private readonly XLWorkbook _book;

        internal Workbook(XLWorkbook book)
        {
            _book = book;
            Worksheets = new Sheets(book);
        }

        public Sheets Worksheets { get; }

        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution,
            object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            _book.SaveAs((string) filename);
        }

        // Changes are never written back to the opened file.
        public void Close(object saveChanges, object filename, object routeWorkbook)
        {
            _book.Dispose();
        }
    }

    public class Sheets
    {
        private readonly XLWorkbook _book;

        internal Sheets(XLWorkbook book)
        {
            _book = book;
        }

        // Index from 1, as in Excel.
        public object get_Item(object index)
        {
            return new Worksheet(_book.Worksheet((int) index));
        }
    }

    public class Worksheet
    {
        private readonly IXLWorksheet _sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            _sheet = sheet;
        }

        public Range get_Range(object cell1, object cell2)
        {
            return new Range(_sheet.Range(cell1 + ":" + cell2));
        }

        public object PrintPreview(object enableChanges)
        {
            return null;
        }

        public object PrintOutEx()
        {
            return null;
        }
    }

    public class Range
    {
        private readonly IXLRange _range;

        internal Range(IXLRange range)
        {
            _range = range;
        }

        // Like Excel, a text that reads as a number is stored as a number.
        public object Value2
        {
            set { _range.Value = value; }
        }

        public object ClearContents()
        {
            _range.Clear(XLClearOptions.Contents);
            return null;
        }
    }
}
