/*
 * Builds 46×46 bitmaps from two percentages, gold for the first and light sky blue for the second,
 * with ghost-white for any remainder, and stores them in one shared ImageList. A caller supplies
 * the list through SetImageList and then asks GetImageIndex for a pair. On a cache miss,
 * CreateBitmap picks the segments and colors (through FillSegments when one value is zero), paints
 * them with a new GradientBrush and appends the image. The cache, list and brush are static, so
 * every caller shares them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public static class GradientIconFactory
{
    /// <summary>
    /// Maps the packed percentage key to the index of an image already in imageList, so each pair
    /// is drawn only once.
    /// </summary>
    private static readonly Hashtable imageIndexCache;
    private static ImageList imageList;
    private static GradientBrush brush;
    private const float gradientRatio = 0.18f;
    public static readonly Color firstColor = Color.Gold;
    private static readonly Color emptyColor = Color.GhostWhite;
    public static readonly Color secondColor = Color.LightSkyBlue;

    static GradientIconFactory()
    {
        brush = null;
        imageIndexCache = new Hashtable();
    }

    /// <summary>
    /// The key packs both values into one int: first 30 and second 45 give 45030, and pairs stay
    /// distinct while firstPercent is under 1000. A new bitmap is appended, so its index is Count −
    /// 1. SetImageList must have set the list before the first uncached call.
    /// </summary>
    internal static int GetImageIndex(int firstPercent, int secondPercent)
    {
        var key = 1000 * secondPercent + firstPercent;
        if (imageIndexCache.ContainsKey(key))
        {
            return (int)imageIndexCache[key];
        }
        imageList.Images.Add(CreateBitmap(firstPercent, secondPercent));
        var index = imageList.Images.Count - 1;
        imageIndexCache[key] = index;
        return index;
    }

    private static Bitmap CreateBitmap(int firstPercent, int secondPercent)
    {
        var bitmap = new Bitmap(46, 46);
        var graphics = Graphics.FromImage(bitmap);
        graphics.SmoothingMode = SmoothingMode.AntiAlias;
        decimal[] segments;
        Color[] colors;
        // Segments always sum to 100. With second at 0 (both 0 included), only the first value is
        // drawn. First 60 and second 40 give two segments, while 30 and 50 give 30, 50 and a
        // ghost-white 20.
        if (secondPercent == 0)
        {
            FillSegments(out segments, out colors, firstPercent, firstColor);
        }
        else if (firstPercent == 0)
        {
            FillSegments(out segments, out colors, secondPercent, secondColor);
        }
        else if (firstPercent + secondPercent == 100)
        {
            segments = new decimal[]
            {
                firstPercent,
                secondPercent
            };
            colors = new[]
            {
                firstColor,
                secondColor
            };
        }
        else
        {
            segments = new decimal[]
            {
                firstPercent,
                secondPercent,
                100 - firstPercent - secondPercent
            };
            colors = new[]
            {
                firstColor,
                secondColor,
                emptyColor
            };
        }
        // Only one brush is kept, in the static field, so the previous one is disposed before it
        // is replaced.
        if (brush != null)
        {
            brush.Dispose();
        }
        brush = new GradientBrush(1.4f, 4.7f, 43.199997f, 36.6f, segments, colors, gradientRatio);
        brush.a(false);
        brush.d(0f);
        brush.A(new float[1]);
        brush.A(ItemKind.Object);
        brush.A(0f);
        brush.A(TaskState.Completed);
        brush.A(-1);
        brush.A(graphics);
        brush.a(graphics);
        return bitmap;
    }

    /// <summary>
    /// Both 0 and 100 yield one full segment, in the empty color or in the given color, so no
    /// zero-width part is drawn. A value of 25 gives 25 in the color and 75 in emptyColor.
    /// </summary>
    private static void FillSegments(out decimal[] segments, out Color[] colors, int percent, Color color)
    {
        if (percent == 0)
        {
            segments = new decimal[]
            {
                100m
            };
            colors = new[]
            {
                emptyColor
            };
            return;
        }
        if (percent == 100)
        {
            segments = new decimal[]
            {
                100m
            };
            colors = new[]
            {
                color
            };
            return;
        }
        segments = new decimal[]
        {
            percent,
            100 - percent
        };
        colors = new[]
        {
            color,
            emptyColor
        };
    }

    /// <summary>
    /// Keeps only the first list given; later calls ignore their argument and return the stored
    /// one.
    /// </summary>
    public static ImageList SetImageList(ImageList list)
    {
        return imageList ?? (imageList = list);
    }
}
