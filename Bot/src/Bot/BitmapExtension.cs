/*
 * Searches a larger bitmap for the first exact occurrence of a smaller one and returns the
 * top-left position of the match, or NotFound. Contains first handles null, equal-size and
 * too-small inputs. It then locks both bitmaps as 24-bit RGB, copies their pixel bytes into
 * managed arrays and scans candidate positions. At each position it uses the target's first pixel
 * as a quick filter before comparing every pixel of the target.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace bot
{
    internal static class BitmapExtension
    {
        // Returned when the image is not found; a match at the origin is Point(0,0).
        public static readonly Point NotFound = new Point(-1, -1);

        /// <summary>
        /// Returns the first match in scan order, lowest y first and then lowest x on that row; src
        /// is the image searched and bmp the image sought.
        /// </summary>
        public static Point Contains(Bitmap src, ref Bitmap bmp)
        {
            // Is one or both bitmaps null?
            if (src is null || bmp is null)
            {
                return NotFound;
            }

            // Are the bitmaps the same size?
            else if (src.Width == bmp.Width && src.Height == bmp.Height)
            {
                // Do the first pixels of the bitmaps match each other?
                if (src.GetPixel(0, 0) == bmp.GetPixel(0, 0))
                {
                    // Return Point(0,0) for the same bitmap.
                    return new Point(0, 0);
                }
                else
                {
                    return NotFound;
                }
            }

            // Is the source bitmap smaller than the target bitmap?
            // Avoids exceptions.
            else if (src.Width < bmp.Width || src.Height < bmp.Height)
            {
                return NotFound;
            }

            // Standard procedure here, find the first pixel of the
            // target bitmap and compare the pixels within its
            // width/height.
            var srcRect = new Rectangle(0, 0, src.Width, src.Height);
            var toFindRect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            // Locking with Format24bppRgb gives three bytes per pixel in blue, green, red order,
            // which the offsets below rely on. Stride is the row length in bytes and can exceed
            // width times three because of padding.
            var srcBmpData = src.LockBits(srcRect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            var toFindBmpData = bmp.LockBits(toFindRect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            int srcstride = srcBmpData.Stride;
            int stride = toFindBmpData.Stride;
            int src_size = checked(srcstride * src.Height);
            int size = checked(stride * bmp.Height);
            var src_data = new byte[checked(src_size + 1)];
            var data = new byte[checked(size + 1)];
            Marshal.Copy(srcBmpData.Scan0, src_data, 0, src_size);
            Marshal.Copy(toFindBmpData.Scan0, data, 0, size);
            // Both bitmaps are unlocked right after copying, so the search below reads only the
            // managed arrays.
            bmp.UnlockBits(toFindBmpData);
            src.UnlockBits(srcBmpData);
            var Location = NotFound;
            int Width = bmp.Width;
            int Height = bmp.Height;
            // These are the last start positions where the target still fits; a 100-wide source
            // and a 10-wide target give maxX 90, so x covers 91 columns.
            int maxX = checked(src.Width - Width);
            int maxY = checked(src.Height - Height);
            int x2Offset = 0;
            int yOffset = 0;
            int y;
            for (y = 0; y <= maxY; y++)
            {
                int row = checked(y * srcstride);
                int x;
                for (x = 0; x <= maxX; x++)
                {
                    // For y 2, x 5 and stride 300, offsetSrc is 615, so B, G and R are read from
                    // bytes 615, 616 and 617.
                    int offsetSrc = checked(row + x * 3);
                    byte R = src_data[checked(offsetSrc + 2)];
                    byte G = src_data[checked(offsetSrc + 1)];
                    byte B = src_data[offsetSrc];
                    if (R == data[2] && G == data[1] && B == data[0])
                    {
                        // Location is set before the full check and reset to NotFound on the first
                        // mismatching pixel, so it doubles as the match flag for the breaks below.
                        Location = new Point(x, y);
                        int y2;
                        for (y2 = 0; y2 <= checked(Height - 1); y2++)
                        {
                            yOffset = checked(y2 * stride);
                            int x2;
                            for (x2 = 0; x2 <= checked(Width - 1); x2++)
                            {
                                x2Offset = checked(yOffset + x2 * 3);
                                row = checked((y + y2) * srcstride);
                                offsetSrc = checked(row + (x + x2) * 3);
                                R = src_data[checked(offsetSrc + 2)];
                                G = src_data[checked(offsetSrc + 1)];
                                B = src_data[offsetSrc];
                                if (R != data[checked(x2Offset + 2)] || G != data[checked(x2Offset + 1)] || B != data[x2Offset])
                                {
                                    Location = NotFound;
                                    // The inner loop overwrote row with a later line's offset, and
                                    // restoring it keeps the remaining x candidates on line y.
                                    row = checked(y * srcstride);
                                    break;
                                }
                            }

                            if (Location.Equals(NotFound))
                            {
                                break;
                            }
                        }
                    }

                    // A candidate that passed every pixel ends the x loop and then the y loop, so
                    // the first match is kept.
                    if (!Location.Equals(NotFound))
                    {
                        break;
                    }
                }

                if (!Location.Equals(NotFound))
                {
                    break;
                }
            }

            data = null;
            src_data = null;
            return Location;
        }
    }
}
