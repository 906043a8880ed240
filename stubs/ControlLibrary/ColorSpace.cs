// Stand-in for the maker's ColorPane (not to be had): a colour as hue, saturation and brightness.
using System;
using System.Drawing;

namespace ColorPane
{
    public static class ColorSpace
    {
        public class HSB
        {
            public double Hue { get; private set; }         // 0..1, once round the colour wheel
            public double Saturation { get; private set; }  // 0..1
            public double Brightness { get; private set; }  // 0..1

            public static HSB FromHSB(double h, double s, double b)
            {
                return new HSB { Hue = h - Math.Floor(h), Saturation = s, Brightness = b };
            }

            public Color ToColor()
            {
                double h = Hue * 6;
                int sector = (int)h % 6;
                double f = h - Math.Floor(h);
                int v = (int)Math.Round(Brightness * 255);
                int p = (int)Math.Round(Brightness * (1 - Saturation) * 255);
                int q = (int)Math.Round(Brightness * (1 - Saturation * f) * 255);
                int t = (int)Math.Round(Brightness * (1 - Saturation * (1 - f)) * 255);
                switch (sector) {
                    case 0: return Color.FromArgb(v, t, p);
                    case 1: return Color.FromArgb(q, v, p);
                    case 2: return Color.FromArgb(p, v, t);
                    case 3: return Color.FromArgb(p, q, v);
                    case 4: return Color.FromArgb(t, p, v);
                    default: return Color.FromArgb(v, p, q);
                }
            }
        }
    }
}
