// Stand-in for the camera USB library (namespace LumaUSB_ns), which is outside this project. No
// hardware: GetFrame computes an image from the state of the board stand-in (gain, exposure, LEDs)
// and of the stage stand-in (Globals.stageController, taken when the camera is created): X/Y move
// a fixed scene, the distance of Z from FocusZMillimeters blurs it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using BriroTra;
using LandezaStage;

namespace LumaUSB_ns
{
    public class LumaUSB
    {
        public const float FocusZMillimeters = 5.03f;        // inside the default 4.9-5.1 mm autofocus window
        public const float PixelsPerMillimeter = 1000f;
        public const float BlurMillimetersPerPixel = 0.004f; // every 4 µm from focus widens the blur box by 1 px
        public const int MaxBlurRadius = 24;
        public const double ExposureReference = 1500;        // exposure steps that give gain-1 brightness x1/3 at step 500
        private const int RowClocks = 2000;
        private const int Cell = 40;
        private static readonly double[] m_pixelClockMHz = { 48, 40, 32, 24, 16, 12 };

        /// <summary>Hot pixels as fractions of the side: always 255, whatever the light.</summary>
        public static readonly PointF[] HotPixelFractions =
        {
            new PointF(0.125f, 0.25f),
            new PointF(0.375f, 0.75f),
            new PointF(0.625f, 0.5f),
            new PointF(0.8125f, 0.125f),
            new PointF(0.6875f, 0.875f)
        };

        private readonly UsbClass m_board;
        private readonly StageController m_stage;
        private readonly Dictionary<int, ushort> m_registers = new Dictionary<int, ushort>();
        private int[] m_integral;
        private int m_ox = int.MinValue;
        private int m_oy;
        private int m_width;

        /// <summary>The camera on the given board; the stage it looks through is the program's stage.</summary>
        public LumaUSB(UsbClass board)
        {
            m_board = board;
            m_stage = Globals.stageController;
        }

        public static int GetPixelClockDescriptionCount()
        {
            return m_pixelClockMHz.Length;
        }

        public static double ExposureTimeMilliseconds(int pixelClockIndex, int exposureSteps)
        {
            return exposureSteps * RowClocks / (m_pixelClockMHz[pixelClockIndex] * 1000);
        }

        public static double GainMultiplier(int gainStep)
        {
            return 1 + (Math.Max(1, Math.Min(UsbClass.MaxGain, gainStep)) - 1) / 20.0;
        }

        public static string GetGainMultiplierText(ushort gainStep)
        {
            return GainMultiplier(gainStep).ToString("0.00") + "x";
        }

        /// <summary>Keeps the value; register 9 (shutter width lower) is the exposure, so it also sets the board's exposure steps.</summary>
        public void ImageSensorRegisterWrite(int register, ushort value)
        {
            m_registers[register] = value;
            if (register == 9 && m_board != null)
            {
                m_board.ExposureSet(value);
            }
        }

        public ushort ImageSensorRegisterRead(int register)
        {
            ushort value;
            if (m_registers.TryGetValue(register, out value))
            {
                return value;
            }
            return 0;
        }

        private static uint Hash(int x, int y)
        {
            uint h = (uint)x * 0x8da6b343u ^ (uint)y * 0xd8163841u ^ 0x9e3779b9u;
            h ^= h >> 15;
            h *= 0x85ebca6bu;
            h ^= h >> 13;
            h *= 0xc2b2ae35u;
            return h ^ (h >> 16);
        }

        /// <summary>Scene (cells with fine texture) from global pixel (ox, oy), w x w, and its integral image.</summary>
        private void BuildScene(int ox, int oy, int w)
        {
            if (ox == m_ox && oy == m_oy && w == m_width)
            {
                return;
            }
            byte[] scene = new byte[w * w];
            m_integral = new int[(w + 1) * (w + 1)];
            int c0 = (int)Math.Floor((ox - Cell) / (double)Cell);
            int r0 = (int)Math.Floor((oy - Cell) / (double)Cell);
            for (int cy = r0; cy * Cell < oy + w + Cell; cy++)
            {
                for (int cx = c0; cx * Cell < ox + w + Cell; cx++)
                {
                    uint h = Hash(cx, cy);
                    if ((h & 3) == 0)
                    {
                        // A quarter of the cells are empty.
                        continue;
                    }
                    int r = 5 + (int)(h >> 8) % 12;
                    int bright = 100 + (int)(h >> 16) % 120;
                    int px = cx * Cell + (int)(h >> 4) % Cell - ox;
                    int py = cy * Cell + (int)(h >> 12) % Cell - oy;
                    for (int y = Math.Max(0, py - r); y <= Math.Min(w - 1, py + r); y++)
                    {
                        for (int x = Math.Max(0, px - r); x <= Math.Min(w - 1, px + r); x++)
                        {
                            int d2 = (x - px) * (x - px) + (y - py) * (y - py);
                            if (d2 >= r * r)
                            {
                                continue;
                            }
                            byte v = (byte)(bright * (1 - 0.6 * d2 / (r * r)));
                            if (v > scene[y * w + x])
                            {
                                scene[y * w + x] = v;
                            }
                        }
                    }
                }
            }
            for (int y = 0; y < w; y++)
            {
                int rowSum = 0;
                for (int x = 0; x < w; x++)
                {
                    int b = scene[y * w + x];
                    int t = (int)(Hash(ox + x, oy + y) & 31);
                    rowSum += Math.Min(255, b + t + (b > 0 ? t : 0));
                    m_integral[(y + 1) * (w + 1) + x + 1] = m_integral[y * (w + 1) + x + 1] + rowSum;
                }
            }
            m_ox = ox;
            m_oy = oy;
            m_width = w;
        }

        /// <summary>A new side x side 24bpp RGB frame from the current board and stage state.</summary>
        public Bitmap GetFrame(int sidePixelCount)
        {
            int n = sidePixelCount;
            int m = MaxBlurRadius + 1;
            int w = n + 2 * m;
            int s = w + 1;
            float sx = 0;
            float sy = 0;
            float z = FocusZMillimeters;
            if (m_stage != null)
            {
                sx = m_stage.XMillimeters;
                sy = m_stage.YMillimeters;
                z = m_stage.ZMillimeters;
            }
            double blur = Math.Min(MaxBlurRadius, Math.Abs(z - FocusZMillimeters) / BlurMillimetersPerPixel);
            int r0 = (int)blur;
            int r1 = Math.Min(MaxBlurRadius, r0 + 1);
            double t = blur - r0;
            double n0 = (1 - t) / ((2 * r0 + 1) * (2 * r0 + 1));
            double n1 = t / ((2 * r1 + 1) * (2 * r1 + 1));
            // out = a + b * scene: white light is grey with dark cells, F1/F2/F3 light the cells in blue/green/red.
            double k = 0;
            if (m_board != null)
            {
                k = m_board.ExposureSteps / ExposureReference * GainMultiplier(m_board.m_u8MasterGain);
            }
            double white = Lit(E_LED.WHITE) * k;
            double a = 230 * white;
            double[] b = { Lit(E_LED.F1) * k - 0.7 * white, Lit(E_LED.F2) * k - 0.7 * white, Lit(E_LED.F3) * k - 0.7 * white };
            Bitmap bmp = new Bitmap(n, n, PixelFormat.Format24bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, n, n), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] px = new byte[data.Stride * n];
            lock (this)
            {
                BuildScene((int)Math.Round(sx * PixelsPerMillimeter) - n / 2 - m, (int)Math.Round(sy * PixelsPerMillimeter) - n / 2 - m, w);
                int[] I = m_integral;
                for (int y = 0; y < n; y++)
                {
                    for (int x = 0, o = y * data.Stride; x < n; x++, o += 3)
                    {
                        int cy = y + m;
                        int cx = x + m;
                        double v = n0 * (I[(cy + r0 + 1) * s + cx + r0 + 1] - I[(cy - r0) * s + cx + r0 + 1] - I[(cy + r0 + 1) * s + cx - r0] + I[(cy - r0) * s + cx - r0])
                                 + n1 * (I[(cy + r1 + 1) * s + cx + r1 + 1] - I[(cy - r1) * s + cx + r1 + 1] - I[(cy + r1 + 1) * s + cx - r1] + I[(cy - r1) * s + cx - r1]);
                        for (int c = 0; c < 3; c++)
                        {
                            px[o + c] = (byte)Math.Max(0, Math.Min(255, a + b[c] * v));
                        }
                    }
                }
            }
            foreach (PointF f in HotPixelFractions)
            {
                int o = (int)(f.Y * n) * data.Stride + (int)(f.X * n) * 3;
                px[o] = 255;
                px[o + 1] = 255;
                px[o + 2] = 255;
            }
            Marshal.Copy(px, 0, data.Scan0, px.Length);
            bmp.UnlockBits(data);
            return bmp;
        }

        /// <summary>The share (0 to 1) of full intensity the board lights the LED with.</summary>
        private double Lit(E_LED led)
        {
            if (m_board == null)
            {
                return 0;
            }
            return m_board.LitIntensity(led) / 255.0;
        }
    }
}
