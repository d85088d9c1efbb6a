// REPLACEMENT (see KalikoImage.cs): a real unsharp mask. The image is blurred with a box blur of
// the given radius, horizontally and then vertically; wherever a channel differs from its blur by
// more than the threshold, amount times that difference is added, clamped to 0-255.
using System;
using Kaliko.ImageLibrary.Filters;

namespace Kaliko.ImageLibrary.FastFilters
{
    public class FastUnsharpMaskFilter : IFilter
    {
        private int _radius;
        private float _amount;
        private int _threshold;

        public FastUnsharpMaskFilter(float aRadius, float anAmount, int aThreshold)
        {
            _radius = Math.Max(1, (int)Math.Round(aRadius));
            _amount = anAmount;
            _threshold = aThreshold;
        }

        public void Run(KalikoImage anImage)
        {
            int width = anImage.Width;
            int height = anImage.Height;
            byte[] pixels = anImage.GetPixels();
            byte[] blurred = new byte[pixels.Length];
            byte[] pass = new byte[pixels.Length];
            BoxBlur(pixels, pass, width, height, 4, width * 4);
            BoxBlur(pass, blurred, height, width, width * 4, 4);
            for (int i = 0; i < pixels.Length; i++)
            {
                if (i % 4 == 3)
                {
                    continue;
                }
                int difference = pixels[i] - blurred[i];
                if (Math.Abs(difference) > _threshold)
                {
                    pixels[i] = (byte)Math.Max(0, Math.Min(255, (int)Math.Round(pixels[i] + _amount * difference)));
                }
            }
            anImage.SetPixels(pixels);
        }

        /// <summary>
        /// Averages each channel over 2 * radius + 1 pixels along the lines; step is the distance
        /// between two pixels of a line, lineStep the distance between two lines.
        /// </summary>
        private void BoxBlur(byte[] aSource, byte[] aTarget, int aLength, int aLines, int aStep, int aLineStep)
        {
            for (int line = 0; line < aLines; line++)
            {
                for (int channel = 0; channel < 4; channel++)
                {
                    int start = line * aLineStep + channel;
                    int sum = 0;
                    for (int k = -_radius; k <= _radius; k++)
                    {
                        sum += aSource[start + Math.Max(0, Math.Min(aLength - 1, k)) * aStep];
                    }
                    for (int x = 0; x < aLength; x++)
                    {
                        aTarget[start + x * aStep] = (byte)(sum / (2 * _radius + 1));
                        sum += aSource[start + Math.Min(aLength - 1, x + _radius + 1) * aStep]
                             - aSource[start + Math.Max(0, x - _radius) * aStep];
                    }
                }
            }
        }
    }
}
