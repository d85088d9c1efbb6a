// STAND-IN: this is not the TWAIN library, and no scanner is behind it. It stands in for the
// scanner and its TWAIN library, which this machine lacks, with only the members that
// CineStripScanner calls. It offers one source; each acquisition draws an RGB strip whose pixel
// size is ImageLayout (inches) times the resolution set, and delivers EndXfer and AcquireCompleted
// after a short scan time through the message loop, as a data source does.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Saraff.Twain
{
    public enum TwLP { Reflective, Transmissive }

    public enum TwUnits { Inches, Centimeters }

    public enum TwPixelType { BW, Gray, RGB }

    public enum TwFF { Tiff, Bmp, Jfif, Png }

    /// <summary>
    /// One capability of the source: it keeps what is set on it.
    /// </summary>
    public class Capability<T>
    {
        private T _value;

        public Capability(T aValue)
        {
            _value = aValue;
        }

        public bool Set(T aValue)
        {
            _value = aValue;
            return true;
        }

        public object GetCurrent()
        {
            return _value;
        }
    }

    public class TwainCapabilities
    {
        public Capability<TwLP> LightPath = new Capability<TwLP>(TwLP.Reflective);
        public Capability<TwUnits> Units = new Capability<TwUnits>(TwUnits.Inches);
        public Capability<TwPixelType> PixelType = new Capability<TwPixelType>(TwPixelType.RGB);
        public Capability<TwFF> ImageFileFormat = new Capability<TwFF>(TwFF.Bmp);
        public Capability<float> XResolution = new Capability<float>(100F);
        public Capability<float> YResolution = new Capability<float>(100F);
        public Capability<int> XferCount = new Capability<int>(1);
        // the flatbed: 8.5 x 11.7 inches, so the TPU width is 215.9 mm
        public Capability<float> PhysicalWidth = new Capability<float>(8.5F);
        public Capability<float> PhysicalHeight = new Capability<float>(11.7F);
    }

    public class Twain32 : Component
    {
        private int _state = 1;
        private List<Timer> _transfers = new List<Timer>();

        public string AppProductName { get; set; }
        public Form Parent { get; set; }
        public bool ShowUI { get; set; }
        public RectangleF ImageLayout { get; set; }
        public int SourceIndex { get; set; }
        public TwainCapabilities Capabilities { get; private set; }

        public event EventHandler AcquireCompleted;
        public event EventHandler<AcquireErrorEventArgs> AcquireError;
        public event EventHandler<EndXferEventArgs> EndXfer;
        public event EventHandler<SetupFileXferEventArgs> SetupFileXferEvent;
        public event EventHandler<FileXferEventArgs> FileXferEvent;
        public event EventHandler<TwainStateEventArgs> TwainStateChanged;

        public Twain32(IContainer aContainer)
        {
            aContainer.Add(this);
            Capabilities = new TwainCapabilities();
            // until a layout is set, the source scans its whole bed
            ImageLayout = new RectangleF(0F, 0F, (float)Capabilities.PhysicalWidth.GetCurrent(), (float)Capabilities.PhysicalHeight.GetCurrent());
        }

        public bool OpenDSM()
        {
            SetState(Math.Max(_state, 3));
            return true;
        }

        public bool OpenDataSource()
        {
            SetState(4);
            return true;
        }

        public bool CloseDataSource()
        {
            SetState(Math.Min(_state, 3));
            return true;
        }

        public bool SelectSource()
        {
            SourceIndex = 0;
            return true;
        }

        public string GetSourceProductName(int anIndex)
        {
            return "Stand-in TPU Scanner";
        }

        /// <summary>
        /// The strip arrives as a scanner delivers it: after a short scan time, through the
        /// message loop of the Parent form's thread, which handles clicks in the meantime.
        /// </summary>
        public void Acquire()
        {
            Image anImage = _state < 4 ? null : DrawStrip();
            Timer transfer = new Timer();
            transfer.Interval = 100;
            transfer.Tick += delegate
            {
                transfer.Dispose();
                _transfers.Remove(transfer);
                if (anImage == null)
                {
                    if (AcquireError != null) AcquireError(this, new AcquireErrorEventArgs());
                    return;
                }
                if (EndXfer != null) EndXfer(this, new EndXferEventArgs(anImage));
                if (AcquireCompleted != null) AcquireCompleted(this, EventArgs.Empty);
            };
            _transfers.Add(transfer);
            transfer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            foreach (Timer transfer in _transfers)
            {
                transfer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetState(int aState)
        {
            _state = aState;
            if (TwainStateChanged != null) TwainStateChanged(this, new TwainStateEventArgs(aState));
        }

        /// <summary>
        /// A film strip: dark base, light frames with a gradient, and sprocket holes.
        /// </summary>
        private Image DrawStrip()
        {
            float xRes = (float)Capabilities.XResolution.GetCurrent();
            float yRes = (float)Capabilities.YResolution.GetCurrent();
            int width = Math.Max(1, (int)Math.Round(ImageLayout.Width * xRes));
            int height = Math.Max(1, (int)Math.Round(ImageLayout.Height * yRes));
            Bitmap strip = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(strip))
            {
                g.Clear(Color.FromArgb(40, 30, 20));
                int frameWidth = Math.Max(4, height * 4 / 5);
                for (int x = frameWidth / 8; x < width; x += frameWidth)
                {
                    Rectangle frame = new Rectangle(x, height / 6, frameWidth * 7 / 8, height * 2 / 3);
                    using (Brush aBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                        new Rectangle(frame.X, frame.Y, frame.Width + 1, frame.Height + 1), Color.FromArgb(230, 200, 150), Color.FromArgb(60, 90, 140), 45F))
                    {
                        g.FillRectangle(aBrush, frame);
                    }
                    g.FillRectangle(Brushes.White, x, height / 24, frameWidth / 6 + 1, height / 12 + 1);
                }
            }
            return strip;
        }

        public class AcquireErrorEventArgs : EventArgs
        {
        }

        public class EndXferEventArgs : EventArgs
        {
            public Image Image { get; private set; }

            public EndXferEventArgs(Image anImage)
            {
                Image = anImage;
            }
        }

        public class SetupFileXferEventArgs : EventArgs
        {
            public string FileName { get; set; }
        }

        public class FileXferEventArgs : EventArgs
        {
        }

        public class TwainStateEventArgs : EventArgs
        {
            public int TwainState { get; private set; }

            public TwainStateEventArgs(int aState)
            {
                TwainState = aState;
            }
        }
    }
}
