// Stand-in for the Excel interop (Microsoft.Office.Interop.Excel): Excel is a host program that
// can't run here. Only the members that RobotExcelPrint and RobotCalculation call exist.
using System;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }

    public enum XlSaveAsAccessMode { xlExclusive = 3, xlNoChange = 1, xlShared = 2 }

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
            return new Workbook(filename);
        }
    }

    public class Workbook
    {
        internal Workbook(string filename)
        {
            Worksheets = new Sheets();
        }

        public Sheets Worksheets { get; }

        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution,
            object addToMru, object textCodepage, object textVisualLayout, object local)
        {
        }

        public void Close(object saveChanges, object filename, object routeWorkbook)
        {
        }
    }

    public class Sheets
    {
        public object get_Item(object index)
        {
            return new Worksheet();
        }
    }

    public class Worksheet
    {
        public Range get_Range(object cell1, object cell2)
        {
            return new Range();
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
        public object Value2 { get; set; }

        public object ClearContents()
        {
            return null;
        }
    }
}
