// Stand-in for org.in2bits.MyXls: a workbook of named sheets, cells and cell formats, written by NPOI's HSSF (.xls).
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace org.in2bits.MyXls
{
    public class XlsDocument
    {
        internal readonly HSSFWorkbook Book = new HSSFWorkbook();

        public XlsDocument()
        {
            Workbook = new Workbook(this);
        }

        public Workbook Workbook { get; private set; }

        /// <summary>The file that Save writes.</summary>
        public string FileName { get; set; }

        public XF NewXF()
        {
            return new XF();
        }

        public void Save()
        {
            using (var fs = new FileStream(FileName, FileMode.Create))
            {
                Book.Write(fs);
            }
        }
    }

    public class Workbook
    {
        internal Workbook(XlsDocument doc)
        {
            Worksheets = new Worksheets(doc);
        }

        public Worksheets Worksheets { get; private set; }
    }

    public class Worksheets : List<Worksheet>
    {
        private readonly XlsDocument doc;

        internal Worksheets(XlsDocument doc)
        {
            this.doc = doc;
        }

        public Worksheet Add(string name)
        {
            var sheet = new Worksheet(doc, doc.Book.CreateSheet(name));
            Add(sheet);
            return sheet;
        }
    }

    public class Worksheet
    {
        internal Worksheet(XlsDocument doc, ISheet sheet)
        {
            Name = sheet.SheetName;
            Cells = new Cells(doc, sheet);
        }

        public string Name { get; private set; }
        public Cells Cells { get; private set; }
    }

    /// <summary>Cells of a sheet; rows and columns count from 1.</summary>
    public class Cells
    {
        private readonly XlsDocument doc;
        private readonly ISheet sheet;

        internal Cells(XlsDocument doc, ISheet sheet)
        {
            this.doc = doc;
            this.sheet = sheet;
        }

        public ICell Add(int row, int column, object value)
        {
            return Add(row, column, value, null);
        }

        public ICell Add(int row, int column, object value, XF xf)
        {
            IRow r = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            ICell cell = r.CreateCell(column - 1);
            if (value is DateTime)
                cell.SetCellValue((DateTime)value);
            else if (value is int || value is long || value is double || value is decimal || value is float)
                cell.SetCellValue(Convert.ToDouble(value));
            else
                cell.SetCellValue(value == null ? string.Empty : value.ToString());
            if (xf != null)
                cell.CellStyle = xf.CreateStyle(doc.Book);
            return cell;
        }
    }

    /// <summary>A cell format: borders (0 none, 1 thin), wrapping and a number format.</summary>
    public class XF
    {
        public ushort LeftLineStyle { get; set; }
        public ushort RightLineStyle { get; set; }
        public ushort TopLineStyle { get; set; }
        public ushort BottomLineStyle { get; set; }
        public bool TextWrapRight { get; set; }
        public string Format { get; set; }

        private ICellStyle style;

        /// <summary>Made once, at the first cell that uses this format.</summary>
        internal ICellStyle CreateStyle(HSSFWorkbook book)
        {
            if (style != null)
                return style;
            style = book.CreateCellStyle();
            style.BorderLeft = (BorderStyle)LeftLineStyle;
            style.BorderRight = (BorderStyle)RightLineStyle;
            style.BorderTop = (BorderStyle)TopLineStyle;
            style.BorderBottom = (BorderStyle)BottomLineStyle;
            style.WrapText = TextWrapRight;
            if (!string.IsNullOrEmpty(Format))
                style.DataFormat = book.CreateDataFormat().GetFormat(Format);
            return style;
        }
    }

    public static class StandardFormats
    {
        public const string Text = "@";
        public const string Date_Time = "m/d/yy h:mm";
    }
}
