// Stand-in for Spire.PDF, a commercial library that cannot be had here. It hands the work on
// to PdfPig: PdfDocument opens the file (a file that is not a PDF throws, as with the real one),
// PdfPageBase.ExtractText gives the page's printed lines top to bottom, words on a line left to
// right and separated by one space, lines joined with "\r\n", and ExtractImages gives the
// page's images as System.Drawing bitmaps, or null when it has none.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Graphics.Colors;
using Pig = UglyToad.PdfPig;

namespace Spire.Pdf
{
    public class PdfDocument : IDisposable
    {
        private Pig.PdfDocument document;

        public PdfDocument()
        {
            Pages = new PdfPageCollection(null);
        }

        public PdfPageCollection Pages { get; private set; }

        public void LoadFromFile(string filename)
        {
            Close();
            document = Pig.PdfDocument.Open(File.ReadAllBytes(filename));
            Pages = new PdfPageCollection(document);
        }

        public void Close()
        {
            if (document != null)
            {
                document.Dispose();
                document = null;
            }
            Pages = new PdfPageCollection(null);
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class PdfPageCollection : IEnumerable<PdfPageBase>
    {
        private readonly Pig.PdfDocument document;

        internal PdfPageCollection(Pig.PdfDocument document)
        {
            this.document = document;
        }

        public int Count
        {
            get { return document == null ? 0 : document.NumberOfPages; }
        }

        public PdfPageBase this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return new PdfPageBase(document.GetPage(index + 1));
            }
        }

        public IEnumerator<PdfPageBase> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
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
            List<Word> words = page.GetWords().Where(w => !string.IsNullOrWhiteSpace(w.Text))
                .OrderByDescending(Baseline).ThenBy(w => w.BoundingBox.Left).ToList();
            List<List<Word>> lines = new List<List<Word>>();
            double lineY = 0, lineHeight = 0;
            foreach (Word w in words)
            {
                double y = Baseline(w);
                double tolerance = Math.Max(1.0, 0.4 * Math.Max(lineHeight, w.BoundingBox.Height));
                if (lines.Count == 0 || Math.Abs(lineY - y) > tolerance)
                {
                    lines.Add(new List<Word>());
                    lineY = y;
                    lineHeight = w.BoundingBox.Height;
                }
                lines[lines.Count - 1].Add(w);
            }
            return string.Join("\r\n", lines.Select(l => string.Join(" ", l.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text))));
        }

        public Image[] ExtractImages()
        {
            List<Image> images = new List<Image>();
            foreach (IPdfImage image in page.GetImages())
            {
                Bitmap bitmap = ToBitmap(image);
                if (bitmap != null)
                {
                    images.Add(bitmap);
                }
            }
            return images.Count == 0 ? null : images.ToArray();
        }

        private static double Baseline(Word w)
        {
            return w.Letters.Count > 0 ? w.Letters[0].StartBaseLine.Y : w.BoundingBox.Bottom;
        }

        // PNG from PdfPig first; else the decoded samples of a gray or RGB image; else the raw
        // stream as an image file of its own (a DCTDecode stream is a JPEG file).
        internal static Bitmap ToBitmap(IPdfImage image)
        {
            byte[] png;
            if (image.TryGetPng(out png))
            {
                Bitmap fromPng = FromFileBytes(png);
                if (fromPng != null)
                {
                    return fromPng;
                }
            }
            Memory<byte> samples;
            if (image.TryGetBytesAsMemory(out samples))
            {
                Bitmap decoded = FromSamples(image, samples.ToArray());
                if (decoded != null)
                {
                    return decoded;
                }
            }
            return FromFileBytes(image.RawMemory.ToArray());
        }

        private static Bitmap FromFileBytes(byte[] bytes)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream(bytes))
                using (Image loaded = Image.FromStream(ms))
                {
                    return new Bitmap(loaded);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static Bitmap FromSamples(IPdfImage image, byte[] data)
        {
            int components;
            if (image.IsImageMask)
            {
                components = 1;
            }
            else if (image.ColorSpaceDetails != null && image.ColorSpaceDetails.Type == ColorSpace.DeviceGray)
            {
                components = 1;
            }
            else if (image.ColorSpaceDetails != null && image.ColorSpaceDetails.Type == ColorSpace.DeviceRGB)
            {
                components = 3;
            }
            else
            {
                return null;
            }
            int width = image.WidthInSamples, height = image.HeightInSamples, bits = image.BitsPerComponent;
            if (image.IsImageMask)
            {
                bits = 1;
            }
            if (width <= 0 || height <= 0 || (bits != 1 && bits != 2 && bits != 4 && bits != 8))
            {
                return null;
            }
            int rowBytes = (width * components * bits + 7) / 8;
            if (data.Length < rowBytes * height)
            {
                return null;
            }
            // A Decode array of [1 0] turns the samples round; an image mask's 0 (paint) stays black.
            bool invert = image.Decode != null && image.Decode.Count >= 2 && image.Decode[0] > image.Decode[1];
            int max = (1 << bits) - 1;
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData locked = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[locked.Stride];
            byte[] rgb = new byte[3];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    for (int c = 0; c < components; c++)
                    {
                        int bitPos = (x * components + c) * bits;
                        int sample = (data[y * rowBytes + bitPos / 8] >> (8 - bits - bitPos % 8)) & max;
                        if (invert)
                        {
                            sample = max - sample;
                        }
                        rgb[c] = (byte)(sample * 255 / max);
                    }
                    if (components == 1)
                    {
                        rgb[1] = rgb[2] = rgb[0];
                    }
                    row[x * 3] = rgb[2];
                    row[x * 3 + 1] = rgb[1];
                    row[x * 3 + 2] = rgb[0];
                }
                Marshal.Copy(row, 0, locked.Scan0 + y * locked.Stride, locked.Stride);
            }
            bitmap.UnlockBits(locked);
            return bitmap;
        }
    }
}
