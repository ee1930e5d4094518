/*
 * Helpers for writing a spreadsheet with MyXls. They add a named worksheet and return its cells,
 * give a cell format thin borders on all four sides with wrapped text, and pick a display format
 * from a property's type.
 */
using NPOI.HSSF.Util;
using org.in2bits.MyXls;
using System;

namespace RalleRo.ClassLibrary.SyncUtils
{
    public class ExcelSetUp
    {
        public ExcelSetUp()
        { 
        }


        public static Cells GetCell(XlsDocument xls, string sheetName)
        {
            return xls.Workbook.Worksheets.Add(sheetName).Cells;
        }

        public static XF GetXf(XF xf)
        {
            xf.RightLineStyle = 1;
            xf.LeftLineStyle = 1;
            xf.BottomLineStyle = 1;
            xf.TopLineStyle = 1;
            xf.TextWrapRight = true;
            return xf;
        }

        public static string GetStandardFormats(Type propertyType)
        {
            string format = string.Empty;
            // The type must match exactly, so a DateTime? property gets Text.
            if (propertyType == typeof(DateTime))
            {
                format = StandardFormats.Date_Time;
            }
            else
                format = StandardFormats.Text;
            return format;
        }
    }
}
