/*
 * Writes test input files to disk: images of seeded random colours in a chosen format, and white
 * pages that carry ZXing barcodes. Scan saves a page as a JPEG, or passes the JPEG bytes to Pdf,
 * which wraps them in a hand-built one-page PDF. Each public method returns the path it was given,
 * so a call can be passed straight to an upload.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using ZXing;

namespace Uploader.Tests
{
    /// <summary>
    /// Makes the pictures, scans and PDFs that the upload tests send.
    /// </summary>
    public static class Pictures
    {
        public static string Noise(string file, int width, int height, ImageFormat format, bool transparentCorner = false)
        {
            // The fixed seed 1 gives the same pixel values on every run, so two calls with the
            // same size and format draw the same picture.
            Random random = new Random(1);
            using (Bitmap b = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                // Pixels are set one at a time. With transparentCorner, the 50 by 50 top-left
                // square is left fully transparent, which a later conversion to JPEG has to
                // flatten.
                for (int x = 0; x < width; x++)
                    for (int y = 0; y < height; y++)
                        b.SetPixel(x, y, transparentCorner && x < 50 && y < 50 ? Color.Transparent : Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                // Only format decides the encoding; the file's extension is never looked at.
                b.Save(file, format);
            }
            return file;
        }

        /// <summary>
        /// A white page with the given barcodes one under the other, as a JPEG or as a PDF.
        /// </summary>
        public static string Scan(string file, params Tuple<BarcodeFormat, string>[] codes)
        {
            // The height grows by 300 per barcode. With two codes it is 300 + 600 = 900, and the
            // codes are drawn at y 100 and 400, each at x 200.
            using (Bitmap page = new Bitmap(800, 300 + 300 * codes.Length))
            {
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    for (int i = 0; i < codes.Length; i++)
                    {
                        // Each code is 400 by 200 with a margin of 10. It fits inside its
                        // 300-pixel band, and 200 + 400 + 200 = 800 centres it on the page.
                        BarcodeWriter writer = new BarcodeWriter { Format = codes[i].Item1, Options = { Width = 400, Height = 200, Margin = 10 } };
                        using (Bitmap code = writer.Write(codes[i].Item2))
                            g.DrawImage(code, 200, 100 + 300 * i);
                    }
                }
                // EndsWith is case-sensitive here, so a name ending in .PDF is saved as a JPEG.
                if (file.EndsWith(".pdf"))
                {
                    using (MemoryStream jpeg = new MemoryStream())
                    {
                        // The PDF embeds JPEG data directly, so the page is encoded to JPEG in
                        // memory first and the bytes are handed to Pdf with the page size.
                        page.Save(jpeg, ImageFormat.Jpeg);
                        File.WriteAllBytes(file, Pdf(jpeg.ToArray(), page.Width, page.Height));
                    }
                }
                else
                    page.Save(file, ImageFormat.Jpeg);
            }
            return file;
        }

        // One page that shows the JPEG over the whole page.
        private static byte[] Pdf(byte[] jpeg, int width, int height)
        {
            MemoryStream pdf = new MemoryStream();
            // Slots 1 to 5 hold each object's byte offset for the xref table. Slot 0 stays unused
            // because the free entry for object 0 is written by hand.
            long[] offsets = new long[6];
            Action<string> write = s => { byte[] b = Encoding.ASCII.GetBytes(s); pdf.Write(b, 0, b.Length); };
            // The cm operator scales the unit image square to width by height, so the image fills
            // the MediaBox at one pixel per point.
            string content = "q " + width + " 0 0 " + height + " 0 0 cm /Im0 Do Q";
            write("%PDF-1.4\n");
            offsets[1] = pdf.Position; write("1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n");
            offsets[2] = pdf.Position; write("2 0 obj << /Type /Pages /Kids [3 0 R] /Count 1 >> endobj\n");
            offsets[3] = pdf.Position; write("3 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 " + width + " " + height + "] /Resources << /XObject << /Im0 4 0 R >> >> /Contents 5 0 R >> endobj\n");
            offsets[4] = pdf.Position; write("4 0 obj << /Type /XObject /Subtype /Image /Width " + width + " /Height " + height + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >> stream\n");
            // The JPEG bytes go in unchanged. /DCTDecode marks them as JPEG, and the /Length
            // written above must equal jpeg.Length.
            pdf.Write(jpeg, 0, jpeg.Length);
            write("\nendstream endobj\n");
            offsets[5] = pdf.Position; write("5 0 obj << /Length " + content.Length + " >> stream\n" + content + "\nendstream endobj\n");
            // This offset is repeated after startxref so that readers can find the table.
            long xref = pdf.Position;
            write("xref\n0 6\n0000000000 65535 f \n");
            for (int i = 1; i < 6; i++)
                write(offsets[i].ToString("D10") + " 00000 n \n");
            write("trailer << /Size 6 /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToArray();
        }
    }
}
