// REPLACEMENT: this is not the image library that CineStripScanner was written against, which no
// registry serves. It is a small replacement with only the members that the program calls: it
// keeps one bitmap, saves it as bmp, jpg (with the quality given) or png through System.Drawing,
// and runs filters such as the unsharp mask in FastFilters on its pixels.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Kaliko.ImageLibrary.Filters;

namespace Kaliko.ImageLibrary
{
    public class KalikoImage
    {
        private Bitmap _image;

        public KalikoImage(Image anImage)
        {
            _image = new Bitmap(anImage);
        }

        public int Width
        {
            get { return _image.Width; }
        }

        public int Height
        {
            get { return _image.Height; }
        }

        public Bitmap GetAsBitmap()
        {
            return _image;
        }

        public void ApplyFilter(IFilter aFilter)
        {
            aFilter.Run(this);
        }

        /// <summary>
        /// The pixels as B, G, R, A bytes, row after row.
        /// </summary>
        internal byte[] GetPixels()
        {
            byte[] pixels = new byte[Width * Height * 4];
            BitmapData data = _image.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < Height; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * Width * 4, Width * 4);
            }
            _image.UnlockBits(data);
            return pixels;
        }

        internal void SetPixels(byte[] aPixels)
        {
            BitmapData data = _image.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < Height; y++)
            {
                Marshal.Copy(aPixels, y * Width * 4, data.Scan0 + y * data.Stride, Width * 4);
            }
            _image.UnlockBits(data);
        }

        public void SaveBmp(Stream aStream, bool aKeepMetadata)
        {
            _image.Save(aStream, ImageFormat.Bmp);
        }

        public void SaveJpg(Stream aStream, long aQuality, bool aKeepMetadata)
        {
            ImageCodecInfo jpgCodec = null;
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == ImageFormat.Jpeg.Guid)
                {
                    jpgCodec = codec;
                }
            }
            EncoderParameters parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(Encoder.Quality, aQuality);
            _image.Save(aStream, jpgCodec, parameters);
        }

        public void SavePng(Stream aStream, bool aKeepMetadata)
        {
            _image.Save(aStream, ImageFormat.Png);
        }

        public void Destroy()
        {
            _image.Dispose();
        }
    }
}
