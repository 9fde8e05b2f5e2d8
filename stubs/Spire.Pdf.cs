// Stand-in for Spire.PDF, a commercial library that cannot be had here. It hands the work on
// to PdfPig: PdfDocument opens the file (a file that is not a PDF throws, as with the real one),
// PdfPageBase.ExtractText gives the page's printed lines top to bottom, words on a line left to
// right and separated by one space, lines joined with "\r\n", and ExtractImages gives the
// page's images as System.Drawing bitmaps, or null when it has none.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Content;
using Pig = UglyToad.PdfPig;

namespace Spire.Pdf
{
    public class PdfDocument : IDisposable
    {
        private Pig.PdfDocument document;

        public List<PdfPageBase> Pages { get; private set; }

        public void LoadFromFile(string filename)
        {
            document = Pig.PdfDocument.Open(File.ReadAllBytes(filename));
            Pages = document.GetPages().Select(p => new PdfPageBase(p)).ToList();
        }

        public void Close()
        {
            if (document != null)
            {
                document.Dispose();
                document = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class PdfPageBase
    {
        private readonly Page page;

        internal PdfPageBase(Page page)
        {
            this.page = page;
        }

        public string ExtractText()
        {
            // Words are taken top to bottom by baseline; a word joins the current line when its
            // baseline is within 40% of the text height of the line's first word.
            Func<Word, double> baseline = w => w.Letters[0].StartBaseLine.Y;
            List<List<Word>> lines = new List<List<Word>>();
            double lineY = 0, lineHeight = 0;
            foreach (Word w in page.GetWords().OrderByDescending(baseline).ThenBy(w => w.BoundingBox.Left))
            {
                double tolerance = Math.Max(1.0, 0.4 * Math.Max(lineHeight, w.BoundingBox.Height));
                if (lines.Count == 0 || Math.Abs(lineY - baseline(w)) > tolerance)
                {
                    lines.Add(new List<Word>());
                    lineY = baseline(w);
                    lineHeight = w.BoundingBox.Height;
                }
                lines[lines.Count - 1].Add(w);
            }
            return string.Join("\r\n", lines.Select(l => string.Join(" ", l.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text))));
        }

        // PdfPig gives a PNG of any image it can decode (gray, RGB, 1-bit, image masks); a
        // DCTDecode image it leaves encoded, and its raw stream is a JPEG file. An image that is
        // neither is left out.
        public Image[] ExtractImages()
        {
            List<Image> images = new List<Image>();
            foreach (IPdfImage image in page.GetImages())
            {
                byte[] png;
                try
                {
                    using (MemoryStream ms = new MemoryStream(image.TryGetPng(out png) ? png : image.RawMemory.ToArray()))
                    using (Image loaded = Image.FromStream(ms))
                    {
                        images.Add(new Bitmap(loaded));
                    }
                }
                catch (Exception)
                {
                }
            }
            return images.Count == 0 ? null : images.ToArray();
        }
    }
}
