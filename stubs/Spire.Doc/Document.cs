// Stand-in for the Spire.Doc renderer: draws a .docx page plainly (paragraph and table text, pictures) with NPOI and System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using NPOI.XWPF.UserModel;

namespace Spire.Doc.Documents
{
    public enum ImageType { Bitmap, Metafile }
}

namespace Spire.Doc
{
    public class Document
    {
        private const int PageWidth = 800;
        private XWPFDocument doc;

        public void LoadFromFile(string fileName)
        {
            using (var fs = File.OpenRead(fileName))
            {
                doc = new XWPFDocument(fs);
            }
        }

        /// <summary>The whole document as one page image, top to bottom; every page index gives it.</summary>
        public Image SaveToImages(int pageIndex, Spire.Doc.Documents.ImageType type)
        {
            var lines = new List<object>();
            foreach (IBodyElement element in doc.BodyElements)
            {
                if (element is XWPFParagraph)
                    AddParagraph(lines, (XWPFParagraph)element);
                else if (element is XWPFTable)
                    foreach (XWPFTableRow row in ((XWPFTable)element).Rows)
                        lines.Add(string.Join(" | ", row.GetTableCells().Select(c => c.GetText())));
            }
            using (var font = new Font(FontFamily.GenericSansSerif, 12))
            {
                int height = 20 + lines.Sum(l => l is Image ? ((Image)l).Height + 4 : font.Height + 4);
                var page = new Bitmap(PageWidth, Math.Max(height, 100));
                using (var g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    int y = 10;
                    foreach (object line in lines)
                    {
                        var image = line as Image;
                        if (image != null)
                        {
                            g.DrawImage(image, 10, y, image.Width, image.Height);
                            y += image.Height + 4;
                            image.Dispose();
                        }
                        else
                        {
                            g.DrawString((string)line, font, Brushes.Black, 10, y);
                            y += font.Height + 4;
                        }
                    }
                }
                return page;
            }
        }

        private static void AddParagraph(List<object> lines, XWPFParagraph paragraph)
        {
            lines.Add(paragraph.ParagraphText);
            foreach (XWPFRun run in paragraph.Runs)
                foreach (XWPFPicture picture in run.GetEmbeddedPictures())
                {
                    using (var ms = new MemoryStream(picture.GetPictureData().Data))
                    {
                        var image = Image.FromStream(ms);
                        double scale = Math.Min(1.0, (PageWidth - 20.0) / image.Width);
                        lines.Add(new Bitmap(image, (int)(image.Width * scale), Math.Max(1, (int)(image.Height * scale))));
                        image.Dispose();
                    }
                }
        }
    }
}
