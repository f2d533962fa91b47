/*
 * Renders statistical chart images with GDI+, either by packing squares or circles whose areas
 * follow each value around a centre, or by repeating, scaling or staggering an icon per item. Each
 * chart method copies names and values (and colours where used) out of CustomerData1, measures
 * text with GetTextBounds or Graphics.MeasureString, paints onto a Bitmap, and places an optional
 * title (positions 0–2 above, 3–5 below) and, in most layouts, a watermark. The packing layouts
 * and the staggered icon layout draw on an oversized canvas and call AcquireRectangleImage to crop
 * the drawn area plus margins; the other icon layouts size their bitmap up front and return it
 * uncropped. The circle packing depends on GetCircle, IsPointOK and Distance, the square packing
 * on ModifyPoint, and both instance methods report progress through the ShowProgress event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
namespace Chart
{
    /// <summary>
    /// 统计图绘制模块
    /// </summary>
    class DrawChart
    {
        /// <summary>
        /// 从源图中截取指定矩形区域
        /// </summary>
        public static System.Drawing.Image AcquireRectangleImage(System.Drawing.Image source, System.Drawing.Rectangle rect)
        {
            // Rectangle.IsEmpty is true only when X, Y, Width and Height are all zero, so a
            // zero-sized rectangle at a non-zero position passes this check.
            if (source == null || rect.IsEmpty) return null;

            // The copy is exactly rect's size, e.g. a 300×200 rect gives a 300×200 bitmap whatever
            // the source size, and the 32bppRgb format has no alpha channel.
            Bitmap target = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppRgb);  // 创建对应rect大小的图
            using (Graphics dest = Graphics.FromImage(target))
            {
                // Maps the pixels inside rect onto the whole target at 1:1 in pixel units, so
                // rect's top-left becomes (0, 0); parts of rect outside the source keep the new
                // bitmap's initial pixels.
                dest.DrawImage(source, new Rectangle(0, 0, target.Width, target.Height), rect, GraphicsUnit.Pixel); // 在图形对象对应的图上绘制图片
                dest.Dispose();
            }
            // The source is not disposed here; the caller keeps it and also owns the returned
            // bitmap.
            return target;
        }

        /// <summary>
        /// 测量指定文字的实际边界尺寸
        /// </summary>
        public static SizeF GetTextBounds(Font font, StringFormat strFormat, string szText)
        {
            // The 1×1 bitmap exists only to supply a Graphics whose vertical DPI is used for the
            // point-to-pixel conversion.
            Graphics graph = Graphics.FromImage(new Bitmap(1, 1));
            GraphicsPath gp = new GraphicsPath();
            // GraphicsPath.AddString takes the em size in pixels here, so points are converted as
            // DPI × points / 72, e.g. a 12 pt font at 96 DPI gives 16 pixels.
            float emSize = graph.DpiY * font.SizeInPoints / 72;
            gp.AddString(szText, font.FontFamily, (int)font.Style, emSize, new Point(0, 0), strFormat);
            // The path holds the glyph outlines laid out from (0, 0), and GetBounds returns the
            // box of the ink alone, without line spacing or the blank space MeasureString adds, so
            // this height is usually smaller than MeasureString's.
            RectangleF rect1 = gp.GetBounds();
            // Only the size is kept, not the box's offset from the origin; callers that centre
            // text with it also subtract the Error_X and Error_Y values obtained from
            // MyFunction.DrawStringError.
            return new SizeF(rect1.Width, rect1.Height);
        }

        /// <summary>
        /// Raised with a percentage by DrawChart020402 (climbing towards 80 while circles are
        /// placed) and DrawChart030203 (up to 80 per icon, then 90). It is invoked directly, so a
        /// handler must be attached before either method runs or the call throws
        /// NullReferenceException.
        /// </summary>
        public event SetMainProgress ShowProgress;

        /// <summary>
        /// 绘制旋转45度的方块面积图
        /// </summary>
        public static Image DrawChart020401(CustomerData1 mCData, ChartSet mCSet, ChartImageSet mCISet, TitleSet mTSet, LabelSet mLaSet, LegendSet mLeSet, bool reg)
        {
            // Lays out one square per item by growing a rectilinear outline from the two largest
            // squares and filling, one by one, the inward corner nearest the first square; values
            // are drawn rotated +45° and the whole canvas is then copied rotated −45°, so the
            // squares become diamonds with upright labels, before legend, watermark and title are
            // added and the result is cropped. Needs at least two items, because lg[1] is read
            // unconditionally. Items are reordered by value descending, and the placement of the
            // second square is random, so two calls on the same data give different pictures.
            int i, j, left, right, width, height, i1, i2, LMargin, TMargin, Length, Area;
            Point pp0 = new Point(), pp1 = new Point(), pp = new Point();
            LMargin = mCSet.LeftMargin;
            TMargin = mCSet.TopMargin;
            // Set1 scales the side of the largest square and Set2 is a gap added to every side;
            // only lg − Length is painted, so squares that touch in the layout end up Length
            // pixels apart.
            Area = mCISet.Set1;
            Length = mCISet.Set2;
            Color mTitleColor = mTSet.TitleColor;
            int mSpace = mTSet.Space;
            // ptImage is used only to measure the title with MeasureString, whose padded height
            // also reserves title room in the canvas size.
            Graphics ptImage = Graphics.FromImage(new Bitmap(1, 1));
            SizeF lheight = GetTextBounds(mLaSet.LabelFont,StringFormat.GenericTypographic, "统计图高度基准");
            height = (int)lheight.Height;


            string[] name = new string[mCData.count];
            string[] xingshi = new string[mCData.count];
            double[] per = new double[mCData.count];
            Color[] keytone = new Color[mCData.count];
            // Working copies are sorted below, so the caller's CustomerData1 lists keep their
            // order; name, per and keytone are always swapped together so each name stays with its
            // value and colour.
            for (i = 0; i < mCData.count; i++)
            {
                name[i] = mCData.name[i];
                per[i] = mCData.data[i];
                keytone[i] = mCData.color[i];
            }

            int Count = mCData.count;   //获取元素数量

            {   //对原始数据进行冒泡式排序，把数据倒过来排
                // For each i from the end, every earlier j holding a smaller value swaps with i,
                // so after the pass for i the smallest of 0..i sits at i and the result is
                // descending, e.g. 3, 9, 5 becomes 9, 5, 3. Index 0 and 1 are then the two largest
                // squares that seed the outline, and the fit search tries larger squares first.
                for (i = Count - 1; i > 0; i--)
                {
                    for (j = 0; j < i; j++)
                        if (per[j] < per[i])
                        {
                            double temp = per[j];
                            per[j] = per[i];
                            per[i] = temp;
                            string temps = name[j];
                            name[j] = name[i];
                            name[i] = temps;
                            Color tempc = keytone[j];
                            keytone[j] = keytone[i];
                            keytone[i] = tempc;
                        }
                }
            }
            string Title = mTSet.Title;            //获取标题数据
            SizeF ttw = ptImage.MeasureString(Title, mTSet.TitleFont);

            // Base size grows with √Count × (Area + Length), about the side of a square holding
            // every item at full size. Example: 9 items, Area 100, Length 10, LMargin 20 give
            // width 3 × 110 + 20 = 350 and a canvas 900 wide; the first square is anchored at
            // (width, height) so the outline can grow in every direction.
            width = (int)(Math.Sqrt(Count) * (Area + Length)) + LMargin;
            height = (int)(Math.Sqrt(Count) * (Area + Length)) + TMargin + (int)ttw.Height + mSpace;

            // Doubling plus 200 and 100 pixels leaves room on all sides of the anchor; the
            // finished drawing is cropped later, so this only needs to be large enough.
            int width0 = width * 2 + 200;
            int height0 = height * 2 + 100;

            Bitmap map = new Bitmap(width0, height0);
            Graphics g = Graphics.FromImage(map);
            g.Clear(mCSet.BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Random is created without a seed, so the side and slide offset of the second square,
            // and every placement grown from them, change from call to call.
            Random rnd = new Random();
            // listFlowerCenter is the current outline of all placed squares as corner points in
            // clockwise order on screen; listFlowerCenter2 is a copy padded with wrapped points at
            // both ends so any vertex's neighbours can be read without index wrapping.
            List<Point> listFlowerCenter = new List<Point>();
            List<Point> listFlowerCenter2 = new List<Point>();

            // lg holds each item's layout side including the gap; Start holds each square's
            // top-left corner in unrotated canvas coordinates.
            int[] lg = new int[Count];
            Point[] Start = new Point[Count];

            for (i = 0; i < Count; i++)
            {
                // Side = Area·√(value/max) + Length, so painted areas are proportional to values:
                // value 25 with max 100, Area 100 and Length 10 gives 100 × 0.5 + 10 = 60, a
                // 50-pixel painted square.
                lg[i] = (int)(Area * Math.Sqrt(per[i] / per.Max())) + Length;
            }

            Region reg0 = new Region();
            // li marks placed items with 1 and pending ones with 0; a new int array already starts
            // at zero, and items 0 and 1 are marked placed before the main loop.
            int[] li = new int[Enumerable.Count(lg)];
            for (i = 0; i < Enumerable.Count(lg) - 1; i++)
            {
                li[i] = 0;
            }

            // The largest square's top-left is put at (width, height), which is also the pivot of
            // the final −45° rotation.
            Start[0].X = width;
            Start[0].Y = height;

            // i2 picks the side of the first square that the second touches (0 above, 1 right, 2
            // below, 3 left), and right, in [0, lg0 + lg1), slides the second square along that
            // side, from sharing only a corner point at one end to nearly sharing only a corner at
            // the other.
            i2 = rnd.Next(0, 4);    //后面需要使用到
            right = rnd.Next(0, lg[0] + lg[1]); //后面要使用到
            // Second square above: its bottom edge lies on the first square's top edge. The eight
            // points trace the first square and then the second in clockwise order so that the
            // list walks the boundary of their union; coincident points are removed at the top of
            // the loop.
            if (i2 == 0)      //第二块放在上方
            {
                Start[1].X = Start[0].X - lg[1] + right;
                Start[1].Y = Start[0].Y - lg[1];

                listFlowerCenter.Add(new Point(Start[0].X + lg[0], Start[0].Y));
                listFlowerCenter.Add(new Point(Start[0].X + lg[0], Start[0].Y + lg[0]));
                listFlowerCenter.Add(new Point(Start[0].X, Start[0].Y + lg[0]));
                listFlowerCenter.Add(new Point(Start[0].X, Start[0].Y));
                listFlowerCenter.Add(new Point(Start[1].X, Start[1].Y + lg[1]));
                listFlowerCenter.Add(new Point(Start[1].X, Start[1].Y));
                listFlowerCenter.Add(new Point(Start[1].X + lg[1], Start[1].Y));
                listFlowerCenter.Add(new Point(Start[1].X + lg[1], Start[1].Y + lg[1]));
            }
            else if (i2 == 1)     //第二块放在右侧
            {
                // Second square on the right: its left edge lies on the first square's right edge
                // and right slides it vertically.
                Start[1].X = Start[0].X + lg[0];
                Start[1].Y = Start[0].Y - lg[1] + right;

                listFlowerCenter.Add(new Point(Start[0].X + lg[0], Start[0].Y + lg[0]));
                listFlowerCenter.Add(new Point(Start[0].X, Start[0].Y + lg[0]));
                listFlowerCenter.Add(new Point(Start[0].X, Start[0].Y));
                listFlowerCenter.Add(new Point(Start[0].X + lg[0], Start[0].Y));
                listFlowerCenter.Add(new Point(Start[1].X, Start[1].Y));
                listFlowerCenter.Add(new Point(Start[1].X + lg[1], Start[1].Y));
                listFlowerCenter.Add(new Point(Start[1].X + lg[1], Start[1].Y + lg[1]));
                listFlowerCenter.Add(new Point(Start[1].X, Start[1].Y + lg[1]));
            }
            else if (i2 == 2)     //第二块放在下方
            {
                // Second square below: its top edge lies on the first square's bottom edge and
                // right slides it horizontally.
                Start[1].X = Start[0].X - lg[1] + right;
                Start[1].Y = Start[0].Y + lg[0];

                listFlowerCenter.Add(new Point(Start[0].X, Start[0].Y + lg[0]));
                listFlowerCenter.Add(new Point(Start[0].X, Start[0].Y));
                listFlowerCenter.Add(new Point(Start[0].X + lg[0], Start[0].Y));
                listFlowerCenter.Add(new Point(Start[0].X + lg[0], Start[0].Y + lg[0]));
                listFlowerCenter.Add(new Point(Start[1].X + lg[1], Start[1].Y));
                listFlowerCenter.Add(new Point(Start[1].X + lg[1], Start[1].Y + lg[1]));
                listFlowerCenter.Add(new Point(Start[1].X, Start[1].Y + lg[1]));
                listFlowerCenter.Add(new Point(Start[1].X, Start[1].Y));
            }
            else        //第二块放在左侧
            {
                // Second square on the left: its right edge lies on the first square's left edge
                // and right slides it vertically.
                Start[1].X = Start[0].X - lg[1];
                Start[1].Y = Start[0].Y - lg[1] + right;

                listFlowerCenter.Add(new Point(Start[0].X, Start[0].Y));
                listFlowerCenter.Add(new Point(Start[0].X + lg[0], Start[0].Y));
                listFlowerCenter.Add(new Point(Start[0].X + lg[0], Start[0].Y + lg[0]));
                listFlowerCenter.Add(new Point(Start[0].X, Start[0].Y + lg[0]));
                listFlowerCenter.Add(new Point(Start[1].X + lg[1], Start[1].Y + lg[1]));
                listFlowerCenter.Add(new Point(Start[1].X, Start[1].Y + lg[1]));
                listFlowerCenter.Add(new Point(Start[1].X, Start[1].Y));
                listFlowerCenter.Add(new Point(Start[1].X + lg[1], Start[1].Y));
            }
            // indexBejing holds one corner code per outline vertex; indexPaiXu holds the same
            // codes padded like listFlowerCenter2, so entry k + 2 belongs to vertex k.
            List<int> indexBejing = new List<int>();
            List<int> indexPaiXu = new List<int>();
            li[0] = 1; li[1] = 1;
            int indexStaticMax;
            // mx, my is the centre of the first square; each new square goes into the inward
            // corner nearest this point, which keeps the cluster compact around it.
            int mx = width + (lg[0] / 2);
            int my = height + (lg[0] / 2);
            // Each pass places exactly one pending item; i only counts passes, because the item is
            // chosen by the fit search, so Count − 2 passes place every item after the first two.
            for (i = 2; i < Enumerable.Count(lg); i++)
            {
                int min = 0;
                // Classification, corner choice and fit search are repeated until some pending
                // square fits; when none does, the chosen slot is filled in and the outline is
                // examined again.
                while (true)
                {
                    #region 去除轮廓中的重复点，并标记各顶点的拐角类型
                    {
                        // Consecutive equal points, left where squares share a corner, are
                        // dropped, and so is a last point equal to the first, so every vertex has
                        // distinct neighbours for the turn test.
                        for(int ii=listFlowerCenter.Count-1;ii>0;ii--)
                        {
                            if(listFlowerCenter[ii]==listFlowerCenter[ii-1])
                            {
                                listFlowerCenter.RemoveAt(ii);
                            }
                        }
                        if (listFlowerCenter[0] == listFlowerCenter[listFlowerCenter.Count - 1])
                        {
                            listFlowerCenter.RemoveAt(listFlowerCenter.Count - 1);
                        }
                    }

                    listFlowerCenter2.Clear();
                    listFlowerCenter2.AddRange(listFlowerCenter);
                    // Prepends the last two points and appends the first two: for n points the
                    // padded list has n + 4 entries and entry k + 2 is vertex k, with entries k +
                    // 1 and k + 3 as its neighbours.
                    listFlowerCenter2.Insert(0, listFlowerCenter[listFlowerCenter.Count - 1]);
                    listFlowerCenter2.Insert(0, listFlowerCenter[listFlowerCenter.Count - 2]);
                    listFlowerCenter2.Add(listFlowerCenter[0]);
                    listFlowerCenter2.Add(listFlowerCenter[1]);

                    indexBejing.Clear();
                    // Codes 31 to 34 mark the inward corners of this clockwise outline: 31 arrives
                    // moving down and leaves moving right (free space up-right of the point), 32
                    // arrives moving left and leaves down (free space down-right), 33 arrives up
                    // and leaves left (down-left), and 34 arrives right and leaves up (up-left).
                    // Outward corners and straight-through points get 1.
                    for (int ii = 2; ii < listFlowerCenter2.Count - 2; ii++)
                    {
                        if (listFlowerCenter2[ii - 1].X == listFlowerCenter2[ii].X)
                        {
                            if (listFlowerCenter2[ii - 1].Y < listFlowerCenter2[ii].Y)
                            {
                                if (listFlowerCenter2[ii].X < listFlowerCenter2[ii + 1].X)
                                {
                                    if (listFlowerCenter2[ii].Y == listFlowerCenter2[ii + 1].Y)
                                    {
                                        i1 = 31;
                                        indexBejing.Add(i1);
                                        continue;
                                    }
                                }
                            }
                        }
                        if (listFlowerCenter2[ii - 1].X > listFlowerCenter2[ii].X)
                        {
                            if (listFlowerCenter2[ii - 1].Y == listFlowerCenter2[ii].Y)
                            {
                                if (listFlowerCenter2[ii].X == listFlowerCenter2[ii + 1].X)
                                {
                                    if (listFlowerCenter2[ii].Y < listFlowerCenter2[ii + 1].Y)
                                    {
                                        i1 = 32;
                                        indexBejing.Add(i1);
                                        continue;
                                    }
                                }
                            }
                        }
                        if (listFlowerCenter2[ii - 1].X == listFlowerCenter2[ii].X)
                        {
                            if (listFlowerCenter2[ii - 1].Y > listFlowerCenter2[ii].Y)
                            {
                                if (listFlowerCenter2[ii].X > listFlowerCenter2[ii + 1].X)
                                {
                                    if (listFlowerCenter2[ii].Y == listFlowerCenter2[ii + 1].Y)
                                    {
                                        i1 = 33;
                                        indexBejing.Add(i1);
                                        continue;
                                    }
                                }
                            }
                        }
                        if (listFlowerCenter2[ii - 1].X < listFlowerCenter2[ii].X)
                        {
                            if (listFlowerCenter2[ii - 1].Y == listFlowerCenter2[ii].Y)
                            {
                                if (listFlowerCenter2[ii].X == listFlowerCenter2[ii + 1].X)
                                {
                                    if (listFlowerCenter2[ii].Y > listFlowerCenter2[ii + 1].Y)
                                    {
                                        i1 = 34;
                                        indexBejing.Add(i1);
                                        continue;
                                    }
                                }
                            }
                        }
                        i1 = 1;
                        indexBejing.Add(i1);
                    }
                    #endregion

                    #region 找出离中心最近的拐角顶点
                    {

                        // Keeps the inward corner with the smallest squared distance to the first
                        // square's centre; the large starting value is beaten by any real
                        // distance, and with no inward corner at all index 0 is kept.
                        indexStaticMax = 0;
                        double minus = 9.99999999E+08;
                        for (int ii = 0; ii < listFlowerCenter.Count; ii++)
                        {
                            if (indexBejing[ii] > 30)
                            {
                                if (Math.Pow(listFlowerCenter[ii].X - mx, 2) + Math.Pow(listFlowerCenter[ii].Y - my, 2) < minus)
                                {
                                    minus = Math.Pow(listFlowerCenter[ii].X - mx, 2) + Math.Pow(listFlowerCenter[ii].Y - my, 2);
                                    indexStaticMax = ii;
                                }
                            }
                        }
                    }
                    #endregion

                    // Pads the codes like the points, so iTmp = indexStaticMax + 2 addresses the
                    // chosen corner in both padded lists and iTmp − 1, iTmp + 1 its neighbours.
                    indexPaiXu.Clear();               //首尾补齐拐角类型序列
                    indexPaiXu.AddRange(indexBejing);
                    indexPaiXu.Insert(0, indexBejing[indexBejing.Count - 1]);
                    indexPaiXu.Insert(0, indexBejing[indexBejing.Count - 2]);
                    indexPaiXu.Add(indexBejing[0]);
                    indexPaiXu.Add(indexBejing[1]);

                    #region 寻找能放进该拐角的方块，放不下时先修整轮廓
                    // Scans pending items in sorted order, largest first, and takes the first that
                    // fits. When the chosen corner and a neighbour are both inward and face each
                    // other (pairs 32→31, 33→32, 34→33, 31→34), the edge between them is the floor
                    // of a slot and a square wider than it is skipped. Example: at a 32→31 pair
                    // whose edge runs from y 400 down to y 460, a side of 70 is skipped and a side
                    // of 60 is taken.
                    min = 0;
                    int iTmp = indexStaticMax + 2;
                    for (int ii = 2; ii < Count; ii++)
                    {
                        if (li[ii] == 0)
                        {
                            if (indexPaiXu[iTmp - 1] == 32 && indexPaiXu[iTmp] == 31)
                            {
                                if ((listFlowerCenter2[iTmp].Y - listFlowerCenter2[iTmp - 1].Y) < lg[ii])
                                {
                                    continue;
                                }
                                else
                                {
                                    min = ii;
                                    break;
                                }
                            }
                            if (indexPaiXu[iTmp - 1] == 33 && indexPaiXu[iTmp] == 32)
                            {
                                if (listFlowerCenter2[iTmp - 1].X - listFlowerCenter2[iTmp].X < lg[ii])
                                {
                                    continue;
                                }
                                else
                                {
                                    min = ii;
                                    break;
                                }
                            }
                            if (indexPaiXu[iTmp - 1] == 34 && indexPaiXu[iTmp] == 33)
                            {
                                if (listFlowerCenter2[iTmp - 1].Y - listFlowerCenter2[iTmp].Y < lg[ii])
                                {
                                    continue;
                                }
                                else
                                {
                                    min = ii;
                                    break;
                                }
                            }
                            if (indexPaiXu[iTmp - 1] == 31 && indexPaiXu[iTmp] == 34)
                            {
                                if (listFlowerCenter2[iTmp].X - listFlowerCenter2[iTmp - 1].X < lg[ii])
                                {
                                    continue;
                                }
                                else
                                {
                                    min = ii;
                                    break;
                                }
                            }
                            // The same four pairs with the chosen corner as the first of the two,
                            // measured along the edge to the next vertex.
                            if (indexPaiXu[iTmp] == 32 && indexPaiXu[iTmp + 1] == 31)
                            {
                                if (listFlowerCenter2[iTmp + 1].Y - listFlowerCenter2[iTmp].Y < lg[ii])
                                {
                                    continue;
                                }
                                else
                                {
                                    min = ii;
                                    break;
                                }
                            }
                            if (indexPaiXu[iTmp] == 33 && indexPaiXu[iTmp + 1] == 32)
                            {
                                if (listFlowerCenter2[iTmp].X - listFlowerCenter2[iTmp + 1].X < lg[ii])
                                {
                                    continue;
                                }
                                else
                                {
                                    min = ii;
                                    break;
                                }
                            }
                            if (indexPaiXu[iTmp] == 34 && indexPaiXu[iTmp + 1] == 33)
                            {
                                if (listFlowerCenter2[iTmp].Y - listFlowerCenter2[iTmp + 1].Y < lg[ii])
                                {
                                    continue;
                                }
                                else
                                {
                                    min = ii;
                                    break;
                                }
                            }
                            if (indexPaiXu[iTmp] == 31 && indexPaiXu[iTmp + 1] == 34)
                            {
                                if (listFlowerCenter2[iTmp + 1].X - listFlowerCenter2[iTmp].X < lg[ii])
                                {
                                    continue;
                                }
                                else
                                {
                                    min = ii;
                                    break;
                                }
                            }
                            // Neither neighbour forms a slot with the chosen corner, so the
                            // largest pending square is accepted whatever its size.
                            min = ii;
                            break;
                        }
                    }
                    // Item 0 is never pending, so min still 0 means every pending square was too
                    // big for the slot.
                    if (min > 0)
                        break;
                    Point ok = new Point();
                    List<Point> listFlowerNew = new List<Point>();
                    listFlowerNew.Clear();
                    // No square fits, so the slot is filled in: ok is a new corner built from the
                    // vertices just outside the slot, placing it at the end of the slot's shorter
                    // wall, and ModifyPoint puts ok at the chosen corner and deletes two
                    // neighbours, so the outline loses two vertices before the loop retries.
                    // Example for a 32→31 slot: if the vertex before the 32 corner lies further
                    // right than the vertex after the 31 corner, ok takes the latter's X and the
                    // former's Y.
                    if (indexPaiXu[iTmp - 1] == 32 && indexPaiXu[iTmp] == 31)
                    {
                        if ((listFlowerCenter2[iTmp - 2].X > listFlowerCenter2[iTmp + 1].X))
                        {
                            ok.X = listFlowerCenter2[iTmp + 1].X;
                            ok.Y = listFlowerCenter2[iTmp - 2].Y;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax + 1, indexStaticMax - 1));
                        }
                        else
                        {
                            ok.X = listFlowerCenter2[iTmp - 2].X;
                            ok.Y = listFlowerCenter2[iTmp + 1].Y;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax - 1, indexStaticMax - 2));
                        }
                    }
                    else if (indexPaiXu[iTmp - 1] == 33 && indexPaiXu[iTmp] == 32)
                    {
                        if ((listFlowerCenter2[iTmp - 2].Y > listFlowerCenter2[iTmp + 1].Y))
                        {
                            ok.Y = listFlowerCenter2[iTmp + 1].Y;
                            ok.X = listFlowerCenter2[iTmp - 2].X;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax + 1, indexStaticMax - 1));
                        }
                        else
                        {
                            ok.Y = listFlowerCenter2[iTmp - 2].Y;
                            ok.X = listFlowerCenter2[iTmp + 1].X;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax - 1, indexStaticMax - 2));
                        }
                    }
                    else if (indexPaiXu[iTmp - 1] == 34 && indexPaiXu[iTmp] == 33)
                    {
                        if ((listFlowerCenter2[iTmp - 2].X < listFlowerCenter2[iTmp + 1].X))
                        {
                            ok.X = listFlowerCenter2[iTmp + 1].X;
                            ok.Y = listFlowerCenter2[iTmp - 2].Y;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax + 1, indexStaticMax - 1));
                        }
                        else
                        {
                            ok.X = listFlowerCenter2[iTmp - 2].X;
                            ok.Y = listFlowerCenter2[iTmp + 1].Y;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax - 1, indexStaticMax - 2));
                        }
                    }
                    else if (indexPaiXu[iTmp - 1] == 31 && indexPaiXu[iTmp] == 34)
                    {
                        if ((listFlowerCenter2[iTmp - 2].Y < listFlowerCenter2[iTmp + 1].Y))
                        {
                            ok.Y = listFlowerCenter2[iTmp + 1].Y;
                            ok.X = listFlowerCenter2[iTmp - 2].X;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax + 1, indexStaticMax - 1));
                        }
                        else
                        {
                            ok.Y = listFlowerCenter2[iTmp - 2].Y;
                            ok.X = listFlowerCenter2[iTmp + 1].X;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax - 1, indexStaticMax - 2));
                        }
                    }
                    else if (indexPaiXu[iTmp] == 32 && indexPaiXu[iTmp + 1] == 31)
                    {
                        // Mirrored cases where the chosen corner opens the slot: the vertices just
                        // outside it are at iTmp − 1 and iTmp + 2, and the removed neighbours lie
                        // mostly after the corner.
                        if ((listFlowerCenter2[iTmp - 1].X > listFlowerCenter2[iTmp + 2].X))
                        {
                            ok.X = listFlowerCenter2[iTmp + 2].X;
                            ok.Y = listFlowerCenter2[iTmp - 1].Y;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax + 1, indexStaticMax + 2));
                        }
                        else
                        {
                            ok.X = listFlowerCenter2[iTmp - 1].X;
                            ok.Y = listFlowerCenter2[iTmp + 2].Y;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax + 1, indexStaticMax - 1));
                        }
                    }
                    else if (indexPaiXu[iTmp] == 33 && indexPaiXu[iTmp + 1] == 32)
                    {
                        if ((listFlowerCenter2[iTmp - 1].Y > listFlowerCenter2[iTmp + 2].Y))
                        {
                            ok.Y = listFlowerCenter2[iTmp + 2].Y;
                            ok.X = listFlowerCenter2[iTmp - 1].X;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax + 1, indexStaticMax + 2));
                        }
                        else
                        {
                            ok.Y = listFlowerCenter2[iTmp - 1].Y;
                            ok.X = listFlowerCenter2[iTmp + 2].X;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax + 1, indexStaticMax - 1));
                        }
                    }
                    else if (indexPaiXu[iTmp] == 34 && indexPaiXu[iTmp + 1] == 33)
                    {
                        if ((listFlowerCenter2[iTmp - 1].X < listFlowerCenter2[iTmp + 2].X))
                        {
                            ok.X = listFlowerCenter2[iTmp + 2].X;
                            ok.Y = listFlowerCenter2[iTmp - 1].Y;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax + 1, indexStaticMax + 2));
                        }
                        else
                        {
                            ok.X = listFlowerCenter2[iTmp - 1].X;
                            ok.Y = listFlowerCenter2[iTmp + 2].Y;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax + 1, indexStaticMax - 1));
                        }
                    }
                    else if (indexPaiXu[iTmp] == 31 && indexPaiXu[iTmp + 1] == 34)
                    {
                        if ((listFlowerCenter2[iTmp - 1].Y < listFlowerCenter2[iTmp + 2].Y))
                        {
                            ok.Y = listFlowerCenter2[iTmp + 2].Y;
                            ok.X = listFlowerCenter2[iTmp - 1].X;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax + 1, indexStaticMax - 1));
                        }
                        else
                        {
                            ok.Y = listFlowerCenter2[iTmp - 1].Y;
                            ok.X = listFlowerCenter2[iTmp + 2].X;
                            listFlowerNew.AddRange(ModifyPoint(listFlowerCenter, indexStaticMax, ok, indexStaticMax + 1, indexStaticMax + 2));
                        }
                    }
                    // Reached only when a slot pattern rejected every pending square, so one of
                    // the branches above has built the trimmed outline that replaces the old one.
                    listFlowerCenter.Clear();
                    listFlowerCenter.AddRange(listFlowerNew);
                    #endregion
                }

                #region 将方块放进拐角并更新轮廓

                // Puts item min into the chosen corner so it covers the corner's free quadrant,
                // records its top-left in Start, and replaces the corner vertex with the square's
                // three outer corners in clockwise order. Example for code 31 at (500, 400) with
                // side 60: Start = (500, 340) and the corner becomes (500, 340), (560, 340), (560,
                // 400).
                Point tmpInnertP = new Point();
                if (indexBejing[indexStaticMax] == 31)
                {
                    Start[min].X = listFlowerCenter[indexStaticMax].X;
                    Start[min].Y = listFlowerCenter[indexStaticMax].Y - lg[min];
                    tmpInnertP = listFlowerCenter[indexStaticMax];
                    // Every Insert goes to the same index, so the three points end up in reverse
                    // order of insertion; the original corner shifts right by three and is then
                    // removed.
                    listFlowerCenter.Insert(indexStaticMax + 1, new Point(listFlowerCenter[indexStaticMax].X + lg[min], listFlowerCenter[indexStaticMax].Y));
                    listFlowerCenter.Insert(indexStaticMax + 1, new Point(listFlowerCenter[indexStaticMax].X + lg[min], listFlowerCenter[indexStaticMax].Y - lg[min]));
                    listFlowerCenter.Insert(indexStaticMax + 1, new Point(listFlowerCenter[indexStaticMax].X, listFlowerCenter[indexStaticMax].Y - lg[min]));
                    listFlowerCenter.RemoveAt(indexStaticMax);
                }
                else if (indexBejing[indexStaticMax] == 32)
                {
                    Start[min].X = listFlowerCenter[indexStaticMax].X;
                    Start[min].Y = listFlowerCenter[indexStaticMax].Y;
                    listFlowerCenter.Insert(indexStaticMax + 1, new Point(listFlowerCenter[indexStaticMax].X, listFlowerCenter[indexStaticMax].Y + lg[min]));
                    listFlowerCenter.Insert(indexStaticMax + 1, new Point(listFlowerCenter[indexStaticMax].X + lg[min], listFlowerCenter[indexStaticMax].Y + lg[min]));
                    listFlowerCenter.Insert(indexStaticMax + 1, new Point(listFlowerCenter[indexStaticMax].X + lg[min], listFlowerCenter[indexStaticMax].Y));
                    listFlowerCenter.RemoveAt(indexStaticMax);
                }
                else if (indexBejing[indexStaticMax] == 33)
                {
                    Start[min].X = listFlowerCenter[indexStaticMax].X - lg[min];
                    Start[min].Y = listFlowerCenter[indexStaticMax].Y;
                    listFlowerCenter.Insert(indexStaticMax + 1, new Point(listFlowerCenter[indexStaticMax].X - lg[min], listFlowerCenter[indexStaticMax].Y));
                    listFlowerCenter.Insert(indexStaticMax + 1, new Point(listFlowerCenter[indexStaticMax].X - lg[min], listFlowerCenter[indexStaticMax].Y + lg[min]));
                    listFlowerCenter.Insert(indexStaticMax + 1, new Point(listFlowerCenter[indexStaticMax].X, listFlowerCenter[indexStaticMax].Y + lg[min]));
                    listFlowerCenter.RemoveAt(indexStaticMax);
                }
                else if (indexBejing[indexStaticMax] == 34)
                {
                    Start[min].X = listFlowerCenter[indexStaticMax].X - lg[min];
                    Start[min].Y = listFlowerCenter[indexStaticMax].Y - lg[min];
                    tmpInnertP = listFlowerCenter[indexStaticMax];
                    // For code 34 the points go before the corner, which moves to index + 3 and is
                    // removed there, leaving (X − s, Y), (X − s, Y − s), (X, Y − s).
                    listFlowerCenter.Insert(indexStaticMax, new Point(tmpInnertP.X, tmpInnertP.Y - lg[min]));
                    listFlowerCenter.Insert(indexStaticMax, new Point(tmpInnertP.X - lg[min], tmpInnertP.Y - lg[min]));
                    listFlowerCenter.Insert(indexStaticMax, new Point(tmpInnertP.X - lg[min], tmpInnertP.Y));
                    listFlowerCenter.RemoveAt(indexStaticMax + 3);
                }

                // Marks the item placed so later fit searches skip it.
                li[min] = 1;
                #endregion
            }

            for (i = 0; i < Count; i++)
            {
                // Paints lg − Length per side at alpha 200, leaving the Length gap to the right of
                // and below each layout cell; keytone, Start and lg all use the sorted index.
                g.FillRectangle(new SolidBrush(Color.FromArgb(200, keytone[i].R, keytone[i].G, keytone[i].B)), Start[i].X, Start[i].Y, lg[i] - Length, lg[i] - Length);
            }

            /*
             * 方块绘制完成
             * 以下在方块内绘制数值
             */
            DrawStrError mStrerr = MyFunction.DrawStringError(mLaSet.LabelFont); //获取文字绘制误差

            // Each label is drawn under a +45° rotation about its square's centre, which the −45°
            // copy below cancels, so the text comes out horizontal inside a diamond; the transform
            // is reset after every label so rotations do not pile up.
            for (i = 0; i < Enumerable.Count(lg); i++)
            {
                Matrix myMatrix = g.Transform;
                myMatrix.RotateAt(45, new PointF(Start[i].X + (lg[i] - Length) / 2, Start[i].Y + (lg[i] - Length) / 2));
                g.Transform = myMatrix;
                String ptagimin; 
                // InPercent shows the value relative to the largest as a percentage padded to two
                // digits, e.g. 5 of 100 gives 05%, 50 gives 50% and the largest 100%; otherwise
                // the raw value is shown.
                if (mLaSet.InPercent)
                    ptagimin = (per[i] / per.Max()).ToString("00%");
                else
                    ptagimin = per[i].ToString();
                {
                    SizeF szptmin = GetTextBounds(mLaSet.LabelFont, StringFormat.GenericTypographic, ptagimin);
                    // Centres the ink box on the square's centre, then shifts by the label font's
                    // Error_X and Error_Y values.
                    g.DrawString(ptagimin,
                                    mLaSet.LabelFont,
                                    new SolidBrush(mLaSet.LabelColor),
                                    Start[i].X + (lg[i] - Length) / 2 - (szptmin.Width) / 2 - mStrerr.Error_X,
                                    Start[i].Y + (lg[i] - Length) / 2 - (szptmin.Height) / 2 - mStrerr.Error_Y);
                    g.ResetTransform();
                }
            }

            /*
             * 以下将整幅图旋转-45度后绘制到新图上
             */
            Bitmap bmpshadow = new Bitmap(map.Width, map.Height);
            // A second canvas of the same size receives the whole first canvas rotated −45° about
            // (width, height), the first square's top-left corner; parts of the rotated image
            // falling outside the canvas are clipped.
            Graphics gshadow = System.Drawing.Graphics.FromImage(bmpshadow);
            gshadow.Clear(mCSet.BackColor);
            gshadow.SmoothingMode = SmoothingMode.AntiAlias;

            Matrix gm = gshadow.Transform;
            // Negative angles rotate anticlockwise on screen, turning each axis-aligned square
            // into a diamond standing on a corner.
            gm.RotateAt(-45, new PointF(width, height));
            gshadow.Transform = (gm);
            gshadow.DrawImage(map, new Rectangle(0, 0, map.Width, map.Height), new Rectangle(0, 0, map.Width, map.Height), GraphicsUnit.Pixel);
            gshadow.ResetTransform();

            // The rectangle from MyFunction.GetDrawRange for the background colour is used as the
            // extent of the drawing: the legend starts to its right, and after recomputation the
            // crop is based on it.
            Rectangle rret = MyFunction.GetDrawRange(bmpshadow, mCSet.BackColor);
            mStrerr = MyFunction.DrawStringError(mLeSet.LegendFont);

            // Legend metrics come from a sample string in the legend font: rows are 1.8 sample
            // heights apart, each with a 2h × h colour swatch and the text 3h to the right.
            // Example: h = 14 gives rows 25 pixels apart (1.8 × 14 = 25.2 truncated), a 28×14
            // swatch and text 42 pixels in.
            SizeF szl = GetTextBounds(mLeSet.LegendFont, StringFormat.GenericTypographic, "测试字符串");
            if (mLeSet.Show)
            {
                // The legend column starts half an Area right of the drawing and runs down from
                // its top, listing items in sorted order with raw values.
                pp.X = rret.Right + Area / 2;
                pp.Y = rret.Top;
                for (i = 0; i < Enumerable.Count(lg); i++)
                {
                    String title1 = name[i]; //本行代码貌似用不到
                    String sptTitle2 = name[i] + "  " + per[i].ToString();

                    gshadow.FillRectangle(new SolidBrush(Color.FromArgb(240, keytone[i].R, keytone[i].G, keytone[i].B)), pp.X, pp.Y + (int)(i * (1.8 * szl.Height)) + mStrerr.Error_Y, (int)(2 * szl.Height), (int)(szl.Height));
                    gshadow.DrawString(sptTitle2,
                                        mLeSet.LegendFont,
                                        new SolidBrush(mLeSet.LegendColor),
                                        pp.X + (int)(3 * szl.Height),
                                        pp.Y + (int)(i * (1.8 * szl.Height)));
                }
            }

            // Measured again so the crop includes the legend; pp is the top-left and pp0 the
            // bottom-right of the region to keep.
            rret = MyFunction.GetDrawRange(bmpshadow, mCSet.BackColor);
            pp.X = rret.Left;
            pp.Y = rret.Top;
            pp0.X = rret.Right;
            pp0.Y = rret.Bottom;

            // When reg is false a translucent watermark line is centred horizontally across the
            // drawn region with its top at the region's vertical middle; its measured height
            // overwrites height, which is not read again afterwards.
            if (reg == false)
            {
                Font ff = new Font("宋体", 20);
                height = (int)gshadow.MeasureString("本图由不凡统计图制作", ff).Height;
                gshadow.DrawString("本图由不凡统计图制作", ff,
                                      new SolidBrush(Color.FromArgb(120, Color.Black)),
                                        new Point((pp0.X + pp.X) / 2 - (int)gshadow.MeasureString("本图由不凡统计图制作", ff).Width / 2, (pp0.Y + pp.Y) / 2));
            }

            #region 绘制title
            if (mTSet.Show)
            {
                // Positions 0–2 put the title above the drawing, left, centred or right, and move
                // the crop top up to include it; 3–5 put it below and move the crop bottom down.
                // Any other value leaves pp1 at (0, 0) and the crop unchanged, and the title is
                // still drawn there.
                switch (mTSet.Position)
                {
                    case 0:
                        pp1.X = rret.Left;
                        pp1.Y = rret.Top - mSpace - (int)ttw.Height;
                        pp.Y = rret.Top - mSpace - (int)ttw.Height;
                        break;

                    case 1:
                        pp1.X = rret.Left + (rret.Width - (int)ttw.Width) / 2;
                        pp1.Y = rret.Top - mSpace - (int)ttw.Height;
                        pp.Y = rret.Top - mSpace - (int)ttw.Height;
                        break;

                    case 2:
                        pp1.X = rret.Right - (int)ttw.Width;
                        pp1.Y = rret.Top - mSpace - (int)ttw.Height;
                        pp.Y = rret.Top - mSpace - (int)ttw.Height;
                        break;

                    case 3:
                        pp1.X = rret.Left;
                        pp1.Y = rret.Bottom + mSpace;
                        pp0.Y = rret.Bottom + mSpace + (int)ttw.Height;
                        break;

                    case 4:
                        pp1.X = rret.Left + (rret.Width - (int)ttw.Width) / 2;
                        pp1.Y = rret.Bottom + mSpace;
                        pp0.Y = rret.Bottom + mSpace + (int)ttw.Height;
                        break;

                    case 5:
                        pp1.X = rret.Right - (int)ttw.Width;
                        pp1.Y = rret.Bottom + mSpace;
                        pp0.Y = rret.Bottom + mSpace + (int)ttw.Height;
                        break;
                }
                gshadow.DrawString(Title, mTSet.TitleFont,       //根据标题位置输出标题
                                new SolidBrush(mTitleColor), pp1);
            }
            #endregion

            // Adds the chart margins on every side; the rectangle is in canvas coordinates and
            // AcquireRectangleImage copies it into a new bitmap of that size.
            pp.X = pp.X - LMargin;
            pp.Y = pp.Y - TMargin;
            pp0.X = pp0.X + LMargin;
            pp0.Y = pp0.Y + TMargin;
            return AcquireRectangleImage(bmpshadow, new Rectangle(pp.X, pp.Y, pp0.X - pp.X, pp0.Y - pp.Y));            //截取有效区域后返回
        }
        /// <summary>
        /// 修改List<Point>集合
        /// </summary>
        /// <param name="opt">List<Point>集合</param>
        /// <param name="index0">替换下标</param>
        /// <param name="npt">替换点</param>
        /// <param name="index1">索引替换掉的点1</param>
        /// <param name="index2">索引替换掉的点2</param>
        /// <returns>返回修改后的集合</returns>
        private static List<Point> ModifyPoint(List<Point> opt, int index0, Point npt, int index1, int index2)
        {
            // Returns a copy of opt with the point at index0 replaced by npt and the points at
            // index1 and index2 removed; opt itself is not changed. The caller passes neighbours
            // of index0, which may lie one step outside 0..n − 1 and are wrapped once, e.g. with n
            // = 8, −1 becomes 7 and 9 becomes 1.
            int n, start, end;
            n = opt.Count;      //获取原List中的元素数量
            start = index1;     //原List中第二个索引位置
            end = index2;       //原List中第三个索引位置
            List<Point> ar = new List<Point>(); //创建返回的List集合
            ar.Clear();
            {
                ar.AddRange(opt);
                ar.RemoveAt(index0);
                ar.Insert(index0, npt);
                {
                    // Only one wrap is applied, so each index must lie within one list length of
                    // the valid range.
                    start = start < 0 ? start + n : start;
                    start = start > n - 1 ? start - n : start;
                    end = end < 0 ? end + n : end;
                    end = end > n - 1 ? end - n : end;
                    // The larger index is removed first so the smaller one still points at the
                    // intended element, e.g. start 1 and end 7 in an 8-point list remove 7 and
                    // then 1, leaving 6 points.
                    if (start > end)
                    {
                        ar.RemoveAt(start);
                        ar.RemoveAt(end);
                    }
                    else
                    {
                        ar.RemoveAt(end);
                        ar.RemoveAt(start);
                    }
                }
            }
            return ar;
        }
        /// <summary>
        /// 绘制area-Circle
        /// </summary>
        /// <param name="mCData">数据集第一部分，InCustomerData1中的名字和数据及相应颜色</param>
        public Image DrawChart020402(CustomerData1 mCData, ChartSet mCSet, ChartImageSet mCISet, TitleSet mTSet, LabelSet mLaSet, LegendSet mLeSet, bool reg)
        {
            // Packs one circle per item, radius Area·√(value/max) + Length so areas follow values.
            // The front of the packing is a closed chain of segments joining centres of outer
            // circles, and each new circle is put tangent to both circles of the front segment
            // nearest the centre, shortening the front when nothing fits. Items are sorted
            // descending and larger pending circles are tried first. Needs at least two circles
            // with radius of at least Length + 2 and a ShowProgress handler; the second circle's
            // angle is random, so layouts differ between calls.
            int i, j, left, right, width, height, i1, i2, LMargin, TMargin, Length, Area;
            Point pp0 = new Point(), pp1 = new Point(), pp = new Point();     //pp为截取区域左上角，pp0为右下角，pp1为标题位置
            LMargin = mCSet.LeftMargin;         //获取图形设置
            TMargin = mCSet.TopMargin;            //获取图形设置
            Area = mCISet.Set1;                 //获取图形设置
            Length = mCISet.Set2;
            Color mTitleColor = mTSet.TitleColor;                //获取标题颜色
            int mSpace = mTSet.Space;      //获取标题间距
            Graphics ptImage = Graphics.FromImage(new Bitmap(1, 1));
            SizeF lheight = GetTextBounds(mLaSet.LabelFont,
                 StringFormat.GenericTypographic, "统计图高度基准");
            height = (int)lheight.Height;
            
            string[] name = new string[mCData.count];
            string[] xingshi = new string[mCData.count];
            double[] per = new double[mCData.count];
            Color[] keytone = new Color[mCData.count];
            for (i = 0; i < mCData.count; i++)      //把原数组合并到新数组中
            {
                name[i] = mCData.name[i];
                per[i] = mCData.data[i];
                keytone[i] = mCData.color[i];
            }
            int Count = mCData.count;   //获取元素数量

            {   //对原始数据进行冒泡式排序
                // Same descending swap sort as the square layout; every index used afterwards,
                // including Data020402_2.index, refers to this sorted order.
                for (i = Count - 1; i > 0; i--)
                {
                    for (j = 0; j < i; j++)
                        if (per[j] < per[i])
                        {
                            double temp = per[j];
                            per[j] = per[i];
                            per[i] = temp;
                            string temps = name[j];
                            name[j] = name[i];
                            name[i] = temps;
                            Color tempc = keytone[j];
                            keytone[j] = keytone[i];
                            keytone[i] = tempc;
                        }
                }
            }
            string Title = mTSet.Title;            //获取标题数据
            SizeF ttw = ptImage.MeasureString(Title, mTSet.TitleFont); //获取标题尺寸数据
            // The computed size is replaced by a fixed 1000 × 1000 base, so the canvas is always
            // 2200 × 2100 with the first circle centred at (1000, 1000).
            width = (int)(Math.Sqrt(Count) * (Area + Length)) + LMargin;
            height = (int)(Math.Sqrt(Count) * (Area + Length)) + TMargin + (int)ttw.Height + mSpace;
            width = 1000; height = 1000;      //固定画布基准尺寸

            int width0 = width * 2 + 200;       //画布宽度
            int height0 = height * 2 + 100;     //画布高度

            Bitmap map = new Bitmap(width0, height0);      //建立主图片
            Graphics g = Graphics.FromImage(map);       //以图片为底的画布
            g.Clear(mCSet.BackColor);     //将底版刷成自定义颜色
            g.SmoothingMode = SmoothingMode.AntiAlias;  //抗锯齿

            Random rnd = new Random();          //建立随机数对象

            // finger is the front: segment e joins centre P1 (radius R1) to centre P2 (radius R2),
            // and the next segment starts where it ends, going round the packing. flower holds
            // circles whose centres are settled, along with the filtered small ones, and
            // flower_Source those still to place.
            List<Data020402> finger = new List<Data020402>();       //轮廓线段集合
            List<Data020402_2> flower = new List<Data020402_2>();   //已放置的圆
            List<Data020402_2> flower_Source = new List<Data020402_2>();    //待放置的圆

            i = 0;
            for (; i < Count; i++)
            {
                Data020402_2 static_target_data = new Data020402_2();
                static_target_data.index = i;
                static_target_data.R1 = (int)(Area * Math.Sqrt(per[i] / per.Max())) + Length;      //这就算出了圆的半径
                // Circles whose radius is less than Length + 2 are kept out of the packing. They
                // stay at the default centre and are not drawn below, and neither are their
                // labels.
                if (static_target_data.R1 < Length + 2)     //根据计算出的半径过滤小圆点
                {
                    flower.Add(static_target_data);
                }
                else
                {
                    flower_Source.Add(static_target_data);
                }
            }
            #region ①定义最开始的背景花形
            {       //①定义最开始的背景花形
                // The two largest remaining circles seed the packing: the first at the base point
                // and the second tangent to it at a random whole-degree angle k, centre distance
                // R1 + R2. Example: radii 110 and 80 at k = 90 put the second centre at (1000,
                // 1190), since Y grows downwards.
                Data020402_2 staticTarget1 = flower_Source[0], staticTarget2 = flower_Source[1];
                flower_Source.RemoveRange(0, 2);
                staticTarget1.P0.X = width; staticTarget1.P0.Y = height;      //指定第一个圆的圆心
                flower.Add(staticTarget1);
                int k = rnd.Next(0, 360);//第二个圆的角度
                staticTarget2.P0.X = (float)(staticTarget1.P0.X + (staticTarget1.R1 + staticTarget2.R1) * Math.Cos(Math.PI * k / 180));        //指定第二个圆的圆心
                staticTarget2.P0.Y = (float)(staticTarget1.P0.Y + (staticTarget1.R1 + staticTarget2.R1) * Math.Sin(Math.PI * k / 180));
                flower.Add(staticTarget2);

                // The first front is the two-segment loop A→B, B→A. staticTarget3 is reused for
                // the second segment; the two list entries stay distinct only if Data020402 is a
                // value type, so that Add stores a copy.
                Data020402 staticTarget3 = new Data020402();
                staticTarget3.P1 = staticTarget1.P0;
                staticTarget3.P2 = staticTarget2.P0;
                staticTarget3.R1 = staticTarget1.R1;
                staticTarget3.R2 = staticTarget2.R1;
                finger.Add(staticTarget3);

                staticTarget3.P1 = staticTarget2.P0;
                staticTarget3.P2 = staticTarget1.P0;
                staticTarget3.R1 = staticTarget2.R1;
                staticTarget3.R2 = staticTarget1.R1;
                finger.Add(staticTarget3);
            }
            #endregion
            int mx, my; //画布中心坐标
            mx = width; my = height;

            #region 围绕中心逐个放置圆

            Data020402_2 target;
            PointF CircleP = new PointF();
            while (flower_Source.Count > 0)
            {
                // Progress is placed items (filtered small circles count as placed) × 80 / Count,
                // e.g. 10 items with 7 pending gives 24; DoEvents lets the window repaint and
                // handle other events during the long loop.
                i = (80 * (Count - flower_Source.Count)) / Count; ShowProgress(i);System.Windows.Forms.Application.DoEvents();
                while (true)    //反复收缩轮廓，直到找到可放置新圆的位置
                {
                    #region 由轮廓线段生成路径

                    // The front is rebuilt as one figure of straight lines between centres on
                    // every attempt; IsVisible on it tells whether a point lies inside the
                    // packing, the figure being filled as if closed.
                    System.Drawing.Drawing2D.GraphicsPath gp0 = new System.Drawing.Drawing2D.GraphicsPath();   //建立绘图路径
                    for (i = 0; i < finger.Count; i++)     //将轮廓线段转成路径对象
                    {
                        gp0.AddLine(finger[i].P1, finger[i].P2);
                    }
                    #endregion
                    // i1 becomes the segment whose two endpoints have the smallest summed squared
                    // distance to the centre, so circles are added where the front is closest to
                    // the middle and the packing grows evenly.
                    i1 = 0;
                    {
                        double minus = 9.99999999E+08;
                        for (int e = 0; e < finger.Count; e++)
                        {
                            if (Math.Pow(finger[e].P1.X - mx, 2) + Math.Pow(finger[e].P1.Y - my, 2) + Math.Pow(finger[e].P2.X - mx, 2) + Math.Pow(finger[e].P2.Y - my, 2) < minus)
                            {
                                minus = Math.Pow(finger[e].P1.X - mx, 2) + Math.Pow(finger[e].P1.Y - my, 2) + Math.Pow(finger[e].P2.X - mx, 2) + Math.Pow(finger[e].P2.Y - my, 2);
                                i1 = e;
                            }
                        }
                    }
                    #region 在离中心最近的线段外侧寻找可放置的圆

                    // For each pending circle, largest first, GetCircle gives the two centres
                    // tangent to both end circles of segment i1; the first candidate, P1 before
                    // P2, lying outside the packing and not overlapping nearby front circles is
                    // accepted, and i2 records which pending circle it belongs to.
                    bool found = false;
                    i2 = 0;
                    for (i = 0; i < flower_Source.Count; i++)
                    {
                        Data020402 p020402 = GetCircle(flower_Source[i].R1, finger[i1]);
                        if (!gp0.IsVisible(p020402.P1) && IsPointOK(p020402.P1, flower_Source[i].R1, finger, i1))
                        {
                            i2 = i;
                            CircleP = p020402.P1;
                            found = true;
                            break;
                        }
                        if (!gp0.IsVisible(p020402.P2) && IsPointOK(p020402.P2, flower_Source[i].R1, finger, i1))
                        {
                            i2 = i;
                            CircleP = p020402.P2;
                            found = true;
                            break;
                        }
                    }
                    if (found)
                        break;
                    // No pending circle fits at this segment, so the front is shortened instead.
                    // The smallest pending radius gives two candidates, and the one on the outer
                    // side of the segment becomes CircleP.
                    PointF point1 = new PointF(), point2 = new PointF();

                    Data020402 tmpData = GetCircle(flower_Source.Min(t77 => t77.R1), finger[i1]);//用最小半径求出线段外侧的两个候选点
                    // If P2 is inside the packing P1 is taken, if P1 is inside P2 is taken; when
                    // neither is, a test point just inside the segment decides.
                    if (gp0.IsVisible(tmpData.P2))      //取不在图形内的那个点
                    {
                        CircleP = tmpData.P1;
                    }
                    else if (gp0.IsVisible(tmpData.P1))
                    {
                        CircleP = tmpData.P2;
                    }
                    else        //两点都不在图形内时，用线段中点向P1方向偏移一个像素来判断
                    {
                        Data020402 finger0 = finger[i1];
                        // point2 is the segment's midpoint moved one pixel towards P1, dividing by
                        // the distance to make a unit step; if that point is inside, P1 lies on
                        // the inner side and P2 is chosen.
                        point1.X = (finger0.P1.X + finger0.P2.X) / 2; point1.Y = (finger0.P1.Y + finger0.P2.Y) / 2;
                        point2.X = point1.X - (point1.X - tmpData.P1.X) / (float)Distance(tmpData.P1, point1);
                        point2.Y = point1.Y - (point1.Y - tmpData.P1.Y) / (float)Distance(tmpData.P1, point1);
                        if (gp0.IsVisible(point2))
                        {
                            CircleP = tmpData.P2;
                        }
                        else
                        {
                            CircleP = tmpData.P1;
                        }
                    }
                    #endregion


                    // Walks forward from i1 round the front, wrapping, for the segment whose end
                    // centre lies closest to R2 away from CircleP (smallest |distance − R2|).
                    // Offsets past the middle set a = 1, meaning that circle lies behind i1 on the
                    // front; since a better match only ever moves j forward, a is 1 exactly when
                    // the best offset is past the middle.
                    double rt = 9999999;
                    int indexCode = 0, a = 0;
                    for (j = 1; j < finger.Count - 1; j++)
                    {
                        int index2 = i1 + j;
                        index2 = index2 >= finger.Count ? index2 - finger.Count : index2;
                        double tmp = Math.Abs(Distance(CircleP, finger[index2].P2) - finger[index2].R2);
                        if (tmp < rt)
                        {
                            rt = tmp;
                            indexCode = index2;
                            if (j > (finger.Count - 1) / 2)
                            {
                                a = 1;
                            }
                        }
                    }

                    // A bridge segment replaces the stretch between i1 and the matched circle, so
                    // the circles it skips count as inside from now on. With a = 0 it runs from
                    // i1's start to indexCode's end and replaces segments i1..indexCode; with a =
                    // 1 it runs from indexCode's end to i1's end and replaces indexCode + 1..i1.
                    // Example: 8 segments, i1 = 6, best offset 3 gives indexCode 1 and a = 0, so
                    // segments 6, 7, 0 and 1 collapse into one and 5 remain.
                    Data020402 tmpData1 = new Data020402();
                    {
                        if (a == 0)
                        {
                            tmpData1.P1 = finger[i1].P1;
                            tmpData1.R1 = finger[i1].R1;
                            tmpData1.P2 = finger[indexCode].P2;
                            tmpData1.R2 = finger[indexCode].R2;
                            if (indexCode > i1)
                            {
                                finger.RemoveRange(i1, indexCode - i1 + 1);
                                finger.Insert(i1, tmpData1);
                            }
                            else
                            {
                                // Wrapping case: the tail from i1 is removed, the bridge appended,
                                // then the head through indexCode removed, which leaves the bridge
                                // last.
                                finger.RemoveRange(i1, finger.Count - i1);
                                finger.Insert(i1, tmpData1);
                                finger.RemoveRange(0, indexCode + 1);
                            }
                        }
                        else
                        {
                            tmpData1.P1 = finger[indexCode].P2;
                            tmpData1.R1 = finger[indexCode].R2;
                            tmpData1.P2 = finger[i1].P2;
                            tmpData1.R2 = finger[i1].R2;
                            if (indexCode < i1)
                            {
                                finger.RemoveRange(indexCode + 1, i1 - indexCode);
                                finger.Insert(indexCode + 1, tmpData1);
                            }
                            else
                            {
                                // Wrapping case behind i1: the tail after indexCode and the head
                                // through i1 are removed, and the bridge is put first.
                                finger.RemoveRange(indexCode + 1, finger.Count - indexCode - 1);
                                finger.RemoveRange(0, i1 + 1);
                                finger.Insert(0, tmpData1);
                            }
                        }
                    }
                }


                // Splits segment i1 at the new centre C into P1→C and C→P2, inserted at i1 so that
                // the second insert pushes the first forward and the front keeps its direction;
                // the new circle takes CircleP as its centre and moves from pending to placed.
                Data020402 static_target_data2 = new Data020402();
                {
                    Data020402 tmpData = new Data020402();
                    tmpData.P1 = finger[i1].P1; tmpData.R1 = finger[i1].R1; tmpData.P2 = finger[i1].P2; tmpData.R2 = finger[i1].R2;
                    finger.RemoveAt(i1);
                    static_target_data2.P1 = CircleP;
                    static_target_data2.P2 = tmpData.P2;
                    static_target_data2.R1 = flower_Source[i2].R1;
                    static_target_data2.R2 = tmpData.R2;
                    finger.Insert(i1, static_target_data2);
                    static_target_data2.P1 = tmpData.P1;
                    static_target_data2.P2 = CircleP;
                    static_target_data2.R1 = tmpData.R1;
                    static_target_data2.R2 = flower_Source[i2].R1;
                    finger.Insert(i1, static_target_data2);
                    target = flower_Source[i2];
                    target.P0 = CircleP;
                }
                flower_Source.RemoveAt(i2);
                flower.Add(target);
            }
            // Each circle is painted with diameter 2·R1 − Length, inset by Length/2, so circles
            // tangent in the layout are drawn Length pixels apart, e.g. R1 = 60 and Length = 10
            // give a 110-pixel disc with a translucent white outline; colours come from keytone
            // through the stored sorted index.
            for (i = 0; i < flower.Count; i++)
            {
                if (flower[i].R1 > Length + 2)//只绘制大于最小半径的圆
                {
                    g.FillEllipse(new SolidBrush(Color.FromArgb(240, keytone[flower[i].index])), flower[i].P0.X - flower[i].R1 + Length / 2, flower[i].P0.Y - flower[i].R1 + Length / 2, 2 * flower[i].R1 - Length, 2 * flower[i].R1 - Length);
                    g.DrawEllipse(new Pen(Color.FromArgb(180, Color.White), 2), flower[i].P0.X - flower[i].R1 + Length / 2, flower[i].P0.Y - flower[i].R1 + Length / 2, 2 * flower[i].R1 - Length, 2 * flower[i].R1 - Length);
                }
            }
            #endregion
            /*
             * 圆绘制完成
             * 以下在圆内绘制数值
             */
            DrawStrError mStrerr = MyFunction.DrawStringError(mLaSet.LabelFont); //获取文字绘制误差
            // Values are centred on each circle's centre using the ink box and the font's
            // correction offsets, with the same percent rule as the square layout.
            for (i = 0; i < flower.Count; i++)
            {
                if (flower[i].R1 < Length + 2)
                    continue;
                string ptagimin;
                if (mLaSet.InPercent)
                    ptagimin = (per[flower[i].index] / per.Max()).ToString("00%");
                else
                    ptagimin = per[flower[i].index].ToString();
                SizeF szptmin = GetTextBounds(mLaSet.LabelFont,
                            StringFormat.GenericTypographic, ptagimin);
                g.DrawString(ptagimin,
                                mLaSet.LabelFont,
                                new SolidBrush(mLaSet.LabelColor),
                                flower[i].P0.X - (szptmin.Width) / 2 - mStrerr.Error_X,
                                flower[i].P0.Y - (szptmin.Height) / 2 - mStrerr.Error_Y);
            }

            // Taken before the legend is drawn, so the legend column starts half an Area right of
            // the circles; it is measured again afterwards for cropping.
            Rectangle rret = MyFunction.GetDrawRange(map, mCSet.BackColor);
            mStrerr = MyFunction.DrawStringError(mLeSet.LegendFont);
            SizeF szl = GetTextBounds(mLeSet.LegendFont,
                                      StringFormat.GenericTypographic, "测试文字");
            if (mLeSet.Show)
            {
                pp.X = rret.Right + Area / 2;
                pp.Y = rret.Top;
                // Same legend layout as the square chart, drawn straight onto the canvas since no
                // rotation follows; every item appears, including ones whose circle was filtered
                // out.
                for (i = 0; i < Count; i++)
                {
                    String title1 = name[i]; //本行代码貌似用不到
                    String sptTitle2 = name[i] + "  " + per[i].ToString();

                    g.FillRectangle(new SolidBrush(Color.FromArgb(240, keytone[i].R, keytone[i].G, keytone[i].B)), pp.X, pp.Y + (int)(i * (1.8 * szl.Height)) +
                        mStrerr.Error_Y, (int)(2 * szl.Height), (int)(szl.Height));
                    g.DrawString(sptTitle2,
                                        mLeSet.LegendFont,
                                        new SolidBrush(mLeSet.LegendColor),
                                        pp.X + 3 * szl.Height,
                                        pp.Y + i * (1.8F * szl.Height));
                }
            }
            // The watermark is centred horizontally on the first circle's centre with its top at
            // that height, and is drawn before the crop is measured, so it always lies inside the
            // result.
            if (reg == false)
            {
                Font ff = new Font("宋体", 30);
                g.DrawString("本图由不凡统计图制作", ff,
                                      new SolidBrush(Color.FromArgb(150, Color.Black)),
                                        new Point(width - (int)g.MeasureString("本图由不凡统计图制作", ff).Width / 2, height));
            }
            // Final drawn extent including legend and watermark; pp is the top-left and pp0 the
            // bottom-right of the crop.
            rret = MyFunction.GetDrawRange(map, mCSet.BackColor);
            pp.X = rret.Left;
            pp.Y = rret.Top;
            pp0.X = rret.Right;
            pp0.Y = rret.Bottom;
            #region 绘制title
            if (mTSet.Show)
            {
                // Same title positions as the square layout: 0–2 above and 3–5 below, stretching
                // the crop to include the title.
                switch (mTSet.Position)
                {
                    case 0:
                        pp1.X = rret.Left;
                        pp1.Y = rret.Top - mSpace - (int)ttw.Height;
                        pp.Y = rret.Top - mSpace - (int)ttw.Height; break;

                    case 1:
                        pp1.X = rret.Left + (rret.Width - (int)ttw.Width) / 2;
                        pp1.Y = rret.Top - mSpace - (int)ttw.Height;
                        pp.Y = rret.Top - mSpace - (int)ttw.Height;
                        break;

                    case 2:
                        pp1.X = rret.Right - (int)ttw.Width;
                        pp1.Y = rret.Top - mSpace - (int)ttw.Height;
                        pp.Y = rret.Top - mSpace - (int)ttw.Height;
                        break;

                    case 3:
                        pp1.X = rret.Left;
                        pp1.Y = rret.Bottom + mSpace;
                        pp0.Y = rret.Bottom + mSpace + (int)ttw.Height; break;

                    case 4:
                        pp1.X = rret.Left + (rret.Width - (int)ttw.Width) / 2;
                        pp1.Y = rret.Bottom + mSpace;
                        pp0.Y = rret.Bottom + mSpace + (int)ttw.Height; break;

                    case 5:
                        pp1.X = rret.Right - (int)ttw.Width;
                        pp1.Y = rret.Bottom + mSpace;
                        pp0.Y = rret.Bottom + mSpace + (int)ttw.Height; break;
                }

                g.DrawString(Title, mTSet.TitleFont,
                        new SolidBrush(mTitleColor), pp1);         //根据标题位置输出标题
            }
            #endregion

            // Adds the chart margins on every side before cropping the canvas.
            pp.X = pp.X - LMargin;
            pp.Y = pp.Y - TMargin;
            pp0.X = pp0.X + LMargin;
            pp0.Y = pp0.Y + TMargin;
            return AcquireRectangleImage(map, new Rectangle(pp.X, pp.Y, pp0.X - pp.X, pp0.Y - pp.Y));
        }
        /// <summary>
        /// 求与线段两端的圆都相切的指定半径圆的圆心
        /// </summary>
        /// <param name="dr">圆的半径</param>
        /// <param name="cf">轮廓线段对象</param>
        private Data020402 GetCircle(double dr, Data020402 cf)
        {
            // Returns in P1 and P2 the two centres of a circle of radius dr touching both circles
            // at the ends of segment cf, i.e. at distances r1 + dr and r2 + dr from their centres;
            // R1 and R2 of the result stay at their defaults. Subtracting the two circle equations
            // gives the line x·(x1 − x2) + y·(y1 − y2) = nD, written as y = kx + b, and putting
            // that into the first circle gives a·x² + b0·x + c = 0.
            Data020402 data020402 = new Data020402();   //新建对象
            {
                float x1 = cf.P1.X, y1 = cf.P1.Y;
                double r1 = cf.R1;
                float x2 = cf.P2.X, y2 = cf.P2.Y;
                double r2 = cf.R2;
                float x = 0;
                double r = dr;
                    double nA = (r1 + r) * (r1 + r);
                    double nB = (r2 + r) * (r2 + r);
                    // nC is (r1 + r)² − x1² − y1², the right side of the first circle written as
                    // x² + y² − 2x·x1 − 2y·y1 = nC; nD is half the difference between the two
                    // circles' right sides.
                    double nC = nA - x1 * x1 - y1 * y1;
                    double nD = (nB - (x2 * x2) - y2 * y2 - nC) / 2;
                    double nDet = x1 - x2;
                    double nDetY = y1 - y2;
                    // k and b need y1 ≠ y2; for a horizontal segment they are computed but not
                    // used, because the nDetY == 0 branch below applies.
                    double k = -1 * nDet / nDetY;
                    double b = nD / nDetY;
                    double a = 1 + k * k;
                    double b0 = 2 * k * b - 2 * x1 - 2 * y1 * k;
                    double c = b * b - (2 * y1 * b) - nC;
                // When the gap between the end circles' edges exceeds 2·dr, no circle of this
                // radius touches both, so both candidates are set to the middle of that gap along
                // the segment. Example: (0, 0) r1 10, (100, 0) r2 20, dr 10: 100 > 50, the gap
                // runs from x 10 to x 80, and the candidate is (45, 0).
                if (Distance(cf.P1, cf.P2) > r1 + r2 + 2 * r)
                {
                    double dl = Distance(cf.P1, cf.P2);
                    data020402.P1.X = (float)((x1 + (x2 - x1) * r1 / dl + (x2 - (x2 - x1) * r2 / dl)) / 2);
                    data020402.P1.Y = (float)((y1 + (y2 - y1) * r1 / dl + (y2 - (y2 - y1) * r2 / dl)) / 2);
                    data020402.P2.X = data020402.P1.X; data020402.P2.Y = data020402.P1.Y;
                }
                else if (nDetY == 0)
                {
                    // Horizontal segment: the solutions lie on the vertical line x = nD / (x1 −
                    // x2), above and below at y2 ± √(nB − (x − x2)²); e.g. centres (0, 0) and (60,
                    // 0) with radii 30 and 10 and dr 20 give x ≈ 43.3 and y ≈ ±24.9.
                    x = (float)(nD / nDet); data020402.P1.X = (float)(nD / nDet); data020402.P1.Y = (float)(y2 + Math.Sqrt(nB - (x - x2) * (x - x2)));
                    data020402.P2.X = (float)(nD / nDet); data020402.P2.Y = (float)(y2 - Math.Sqrt(nB - (x - x2) * (x - x2)));
                }
                else
                {
                    // General case: the quadratic's two roots give P1 (plus root) and P2 (minus
                    // root), each mapped through y = kx + b.
                    double t = Math.Sqrt(b0 * b0 - 4 * a * c);
                    x = (float)((-1 * b0 + t) / (2 * a));
                    data020402.P1.X = x;
                    data020402.P1.Y = (float)(k * x + b);
                    x = (float)((-1 * b0 - t) / (2 * a));
                    data020402.P2.X = x;
                    data020402.P2.Y = (float)(k * x + b);
                }
            }
            return data020402;
        }
        /// <summary>
        /// Straight-line distance between two points, computed in double from the float
        /// coordinates.
        /// </summary>
        private double Distance(PointF p1, PointF p2)
        {

            return Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y));
        }
        /// <summary>
        /// Accepts candidate centre pp1 of radius rp unless it overlaps the start circle of any of
        /// the 21 front segments from index − 10 to index + 10, wrapping round the list. Overlap
        /// means a centre distance below rp + R1 − 0.02, the small allowance letting exactly
        /// tangent positions pass despite float rounding. With fewer than 21 segments some are
        /// visited more than once, which does not change the result.
        /// </summary>
        private bool IsPointOK(PointF pp1, double rp, List<Data020402> plist, int index)
        {
            bool ok = true;
            for (int i = -10; i < 11; i++)
            {
                // C#'s % keeps the sign of the dividend, so −3 % 8 is −3; adding the count maps it
                // to 5.
                int nIndex = (index + i) % plist.Count;
                if (nIndex < 0)
                {
                    nIndex += plist.Count;
                }

                if (Distance(pp1, plist[nIndex].P1) < rp + plist[nIndex].R1 - 0.02)
                {
                    ok = false;
                }
            }
            return ok;
        }
        /// <summary>
        /// 图标重复排列的横向条形图
        /// </summary>
        public static Image DrawChart030201(CustomerData1 mCData, ChartSet mCSet, ChartImageSet mCISet, TitleSet mTSet, LabelSet mLaSet, LegendSet mLeSet, bool reg)
        {
            // Draws one row per item in the given order, without sorting: up to ten copies of an
            // icon, each worth a tenth of the largest value and overlapping the previous by 40 %
            // of its width, plus a shrunken copy for the remainder, with name and value as text.
            // The bitmap is sized from text widths and row count before drawing and is returned
            // without cropping or watermark. The icon is loaded from a path relative to the
            // working directory on every call.
            int i, j, k, left, top, width, height, i1, i2, LMargin, TMargin, Length, Area = 0, Count, Imarg;
            int bmpx = 0, bmpy = 0, bmpWidth = 0, bmpHeight = 0;
            int txtwidth = 0, rectwidth, pdwidth;
            int rectstart;
            int draw_x = 0, draw_y = 0;
            int min_tag_Width = 0;
            int num;
            int max1 = 0;
            int mSpace = 0;
            int mSpacex = 0;

            LMargin = mCSet.LeftMargin;
            TMargin = mCSet.TopMargin;
            left = LMargin;
            // Here Set1 is the row and icon height and Set2 the gap between rows.
            Length = mCISet.Set1;
            Area = mCISet.Set2;
            Color mTitleColor = mTSet.TitleColor;
            mSpace = mTSet.Space;
            mSpacex = mLaSet.Space;

            Bitmap img1 = new Bitmap("../../Resources/030201.png");               //加载图标原图，并获取原图长宽
            int widthphoto = img1.Width, heightphoto = img1.Height;
            // Icon width at row height keeping the aspect ratio, e.g. a 100×150 icon with Length
            // 60 gives 40. Ten icons stepping 0.6 widths span 9 × 0.6 + 1 = 6.4 widths, which
            // new_Per_Width1 reserves.
            int new_Per_Width = Length * widthphoto / heightphoto;
            int new_Per_Width1 = (int)(6.3999999999999995 * new_Per_Width);

            Graphics ptImage = Graphics.FromImage(new Bitmap(1, 1));
            SizeF lheight = GetTextBounds(mLaSet.LabelFont,
                    StringFormat.GenericTypographic, "统计图高度基准");
            height = (int)lheight.Height;
            /*
             * 设置传参数组
             */
            string[] name = new string[mCData.count];
            string[] xingshi = new string[mCData.count];
            double[] per = new double[mCData.count];
            max1 = 0;
            Imarg = 0;

            for (i = 0; i < mCData.count; i++)      //把原数组合并到新数组中
            {
                name[i] = mCData.name[i];
                per[i] = mCData.data[i];
            }
            Count = mCData.count;   //获取元素数量
            /*
             * 计算名称与数值的最大宽度
             */
            for (i = 0; i < Count; i++)
            {
                // Formats each label and tracks the widest name (max1) and the widest value
                // (Imarg) via MeasureString, so the text columns fit every row.
                if (mLaSet.InPercent)
                    xingshi[i] = (per[i] / per.Max()).ToString("0%");
                else
                    xingshi[i] = per[i].ToString();
                SizeF sname = ptImage.MeasureString(name[i], mLaSet.LabelFont);
                j = (int)sname.Width;
                SizeF sfor = ptImage.MeasureString(xingshi[i], mLaSet.LabelFont);
                k = (int)sfor.Width;
                if (j > max1)
                    max1 = j;
                if (k > Imarg)
                    Imarg = k;
            }

            // Content width is both text columns, the full ten-icon run, two label spacings and 10
            // pixels of slack; the row block is Count rows of Length with Count − 1 gaps, e.g. 5
            // rows, Length 40, Area 10 give 240.
            rectstart = max1 + Imarg + new_Per_Width1 + 2 * mSpacex + 10;
            bmpHeight = bmpHeight + Count * (Length + Area) - Area;
            string Title = mTSet.Title;            //获取标题数据
            SizeF ttw = ptImage.MeasureString(Title, mTSet.TitleFont); //获取标题尺寸数据
            // draw_x is used as the title's y and draw_y as its x, as the RectangleF below shows.
            // Positions 0–2 put the title at the top margin and push the rows (bmpy) down by its
            // height and spacing; 3–5 start the rows at the top margin and put the title below
            // them; alignment is left, centred or right across the content width.
            if (mTSet.Show)
            {
                switch (mTSet.Position)
                {
                    case 0:
                        draw_x = TMargin; draw_y = left; bmpy = draw_x + mSpace + (int)ttw.Height; break;

                    case 1:
                        draw_x = TMargin; draw_y = left + (rectstart - (int)ttw.Width) / 2; bmpy = draw_x + mSpace + (int)ttw.Height; break;

                    case 2:
                        draw_x = TMargin; draw_y = left + (rectstart - (int)ttw.Width); bmpy = draw_x + mSpace + (int)ttw.Height; break;

                    case 3:
                        bmpy = TMargin;
                        draw_x = bmpy + bmpHeight + mSpace;
                        draw_y = left;
                        break;

                    case 4:
                        bmpy = TMargin;
                        draw_x = TMargin + bmpHeight + mSpace;
                        draw_y = left + (rectstart - (int)ttw.Width) / 2;
                        break;

                    case 5:
                        bmpy = TMargin;
                        draw_x = TMargin + bmpHeight + mSpace;
                        draw_y = left + (rectstart - (int)ttw.Width); break;

                    default:
                        break;
                }
                bmpWidth = 2 * LMargin + rectstart;
                bmpHeight = 2 * TMargin + bmpHeight + (int)ttw.Height + mSpace;
            }
            else
            {
                bmpy = TMargin;
                bmpWidth = 2 * LMargin + rectstart;
                bmpHeight = 2 * TMargin + bmpHeight;
            }

            Bitmap bmp = new Bitmap(bmpWidth, bmpHeight);
            Graphics g = Graphics.FromImage(bmp);       //以图片为底的画布
            g.Clear(mCSet.BackColor); //将底版刷成自定义颜色
            g.SmoothingMode = SmoothingMode.AntiAlias;      //抗锯齿
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            if (mTSet.Show)
            {
                // The title is drawn into a rectangle of its measured size at (draw_y, draw_x).
                RectangleF rct = new RectangleF(draw_y, draw_x, ttw.Width, ttw.Height);
                g.DrawString(Title,
                    mTSet.TitleFont,
                    new SolidBrush(mTitleColor),
                    rct);         //根据标题位置输出标题
            }

            Pen ptt = new Pen(Color.Black, 2);
            StringFormat sf = StringFormat.GenericTypographic;
            for (i = 0; i < Count; i++)
            {

                String title2 = xingshi[i];
                String title1 = name[i];

                i1 = i;

                // Label position 0 puts "name value" right-aligned before the icons, so icons
                // start after both text columns; position 1 puts only the name there and the value
                // after the icons. Any other position leaves txtwidth at 0 and draws no text.
                if (mLaSet.Position == 0)
                    txtwidth = max1 + Imarg + LMargin + mSpacex;
                else if (mLaSet.Position == 1)
                    txtwidth = max1 + LMargin + mSpacex;

                {
                    // num is the number of whole tenths of the largest value and mod the rest of a
                    // tenth in thousandths. Example: ratio 0.47 gives num 4 and mod 700, so four
                    // full icons and a partial icon scaled by √0.7 ≈ 0.84 each way, giving 0.7 of
                    // a full icon's area; it is bottom-aligned in the row and starts 0.1 width
                    // after where a fifth full icon would.
                    num = (int)((per[i] / per.Max()) * 100) / 10;
                    int mod = (int)(10000 * (per[i] / per.Max())) % 1000;
                    for (j = 0; j < num; j++)
                    {
                        g.DrawImage(img1, new Rectangle((int)(txtwidth + j * new_Per_Width * 0.6), bmpy + i1 * (Length + Area), new_Per_Width, Length), new Rectangle(0, 0, widthphoto, heightphoto), GraphicsUnit.Pixel);
                    }
                    double mode = Math.Sqrt((double)mod / 1000);
                    if (mod != 0)
                    {
                        g.DrawImage(img1, new Rectangle((int)(txtwidth + (num - 1) * new_Per_Width * 0.6 + new_Per_Width * 0.7), (int)(bmpy + i1 * (Length + Area) + Length * (1 - mode)), (int)(new_Per_Width * mode), (int)(Length * mode)), new Rectangle(0, 0, widthphoto, heightphoto), GraphicsUnit.Pixel);
                    }
                    if (mLaSet.Position == 0)
                    {
                        lheight = GetTextBounds(mLaSet.LabelFont,
                            sf, title1 + " " + title2);
                        // Text is right-aligned at the icon start minus the label spacing, with
                        // its ink bottom 10 pixels above the row's bottom.
                        PointF ppos = new PointF(txtwidth - mSpacex - lheight.Width, (int)(bmpy + i1 * (Length + Area) + Length - lheight.Height - 10));
                        g.DrawString(title1 + " " + title2, mLaSet.LabelFont,
                            new SolidBrush(mLaSet.LabelColor), ppos);
                    }
                    else if (mLaSet.Position == 1)
                    {
                        lheight = GetTextBounds(mLaSet.LabelFont,
                           sf, title1);
                        PointF ppos = new PointF(txtwidth - mSpacex - lheight.Width, (int)(bmpy + i1 * (Length + Area) + Length - lheight.Height - 10));
                        g.DrawString(title1, mLaSet.LabelFont,
                            new SolidBrush(mLaSet.LabelColor), ppos);
                        lheight = GetTextBounds(mLaSet.LabelFont,
                            sf, title2);
                        // The value follows the last icon drawn, the partial one when present and
                        // otherwise the last full one, separated by the label spacing.
                        if (mod != 0)
                        {
                            ppos = new PointF((int)(txtwidth + (num - 1) * new_Per_Width * 0.6 + new_Per_Width * 0.7 + new_Per_Width * mode + mSpacex), (int)(bmpy + i1 * (Length + Area) + Length - lheight.Height - 10));
                        }
                        else
                        {
                            ppos = new PointF((int)(txtwidth + (num - 1) * new_Per_Width * 0.6 + new_Per_Width + mSpacex), (int)(bmpy + i1 * (Length + Area) + Length - lheight.Height - 10));
                        }
                        g.DrawString(title2, mLaSet.LabelFont,
                               new SolidBrush(mLaSet.LabelColor), ppos);
                    }
                }
            }
            return bmp;
        }

        /// <summary>
        /// 水平频度图
        /// </summary>
        public static Image DrawChart030202(CustomerData1 mCData, ChartSet mCSet, ChartImageSet mCISet, TitleSet mTSet, LabelSet mLaSet, LegendSet mLeSet, bool reg)
        {
            // Draws all items left to right in the given order, each as one icon scaled by
            // √(value/max) in both directions so icon area follows value, all bottom-aligned on
            // one line, with name and value centred above (label position 0) or below (position
            // 1). Widths are summed first to size the bitmap, which is returned uncropped with an
            // optional watermark.
            int i, j, k, left, top, width, height, i1, i2, LMargin, TMargin, Length, Area, Count, Imarg;
            int bmpx = 0, bmpy = 0, bmpWidth = 0, bmpHeight = 0;
            Point pp0 = new Point(), pp1 = new Point(), pp = new Point();
            int txtwidth, rectwidth, pdwidth;
            int rectstart, max1 = 0, max2 = 0;
            int left1;
            int draw_x = 0, draw_y = 0;
            int num;
            int mSpace = 0;
            int mSpacex = 0;

            LMargin = mCSet.LeftMargin;
            TMargin = mCSet.TopMargin;
            left = LMargin;
            Length = mCISet.Set1;
            Area = mCISet.Set2;
            Color mTitleColor = mTSet.TitleColor;
            mSpace = mTSet.Space;
            mSpacex = mLaSet.Space;

            Bitmap img1 = new Bitmap("../../Resources/030201.png");               //加载图标原图，并获取原图长宽
            int widthphoto = img1.Width, heightphoto = img1.Height;
            int new_Per_Width = Length * widthphoto / heightphoto;

            Graphics ptImage = Graphics.FromImage(new Bitmap(1, 1));
            SizeF lheight = GetTextBounds(mLaSet.LabelFont,
                    StringFormat.GenericTypographic, "统计图高度基准");
            float textHeight = lheight.Height;
            /*
             * 设置传参数组
             */
            string[] name = new string[mCData.count];
            double[] per = new double[mCData.count];
            for (i = 0; i < mCData.count; i++)      //把原数组合并到新数组中
            {
                name[i] = mCData.name[i];
                per[i] = mCData.data[i];
            }
            Count = mCData.count;   //获取元素数量
            for (i = 0; i < Count; i++)
            {
                // Sums the scaled icon widths, e.g. icon width 40 with ratios 1 and 0.25 gives 40
                // + 20, and Area is then added between neighbours.
                rectstart = (int)(new_Per_Width * Math.Sqrt(per[i] / per.Max()));
                max1 = max1 + rectstart;
            }
            max1 = max1 + (Count - 1) * Area;
            // Content height: a full icon plus two text lines (name at 0, value at 1.4 line
            // heights, icons from 2.4 line heights) and the label spacing.
            max2 = Length + (int)(2.4 * textHeight) + mSpacex;
            string Title = mTSet.Title;            //获取标题数据
            SizeF ttw = ptImage.MeasureString(Title, mTSet.TitleFont); //获取标题尺寸数据
            if (mTSet.Show)
            {
                switch (mTSet.Position)
                {
                    case 0:
                        left1 = LMargin; draw_x = TMargin; draw_y = left1; bmpy = draw_x + mSpace + (int)ttw.Height; break;

                    case 1:
                        left1 = LMargin; draw_x = TMargin; draw_y = left1 + (max1 - (int)ttw.Width) / 2; bmpy = draw_x + mSpace + (int)ttw.Height; break;

                    case 2:
                        left1 = LMargin; draw_x = TMargin; draw_y = left1 + (max1 - (int)ttw.Width); bmpy = draw_x + mSpace + (int)ttw.Height; break;

                    case 3:
                        bmpy = TMargin; draw_x = bmpy + max2 + mSpace;
                        left1 = LMargin; draw_y = left1; break;

                    case 4:
                        bmpy = TMargin; draw_x = bmpy + max2 + mSpace;
                        left1 = LMargin; draw_y = left1 + (max1 - (int)ttw.Width) / 2; break;

                    case 5:
                        bmpy = TMargin; draw_x = bmpy + max2 + mSpace;
                        left1 = LMargin; draw_y = left1 + (max1 - (int)ttw.Width); break;

                    default:
                        break;
                }
                bmpWidth = 2 * LMargin + max1;
                bmpHeight = 2 * TMargin + max2 + (int)ttw.Height + mSpace;
            }
            else
            {
                left1 = LMargin;
                bmpy = TMargin;
                bmpWidth = 2 * LMargin + max1;
                bmpHeight = 2 * TMargin + max2;
            }
            Bitmap bmp = new Bitmap(bmpWidth, bmpHeight);
            Graphics g = Graphics.FromImage(bmp);       //以图片为底的画布
            g.Clear(mCSet.BackColor); //将底版刷成自定义颜色
            g.SmoothingMode = SmoothingMode.AntiAlias;      //抗锯齿
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            if (mTSet.Show)
            {
                RectangleF rct = new RectangleF(draw_y, draw_x, ttw.Width, ttw.Height);  //输出标题位置和标题框大小
                g.DrawString(Title,
                    mTSet.TitleFont,
                    new SolidBrush(mTitleColor),
                    rct);         //根据标题位置输出标题
            }

            String title2, title1;
            SizeF szl;
            left = LMargin;
            StringFormat sf = StringFormat.GenericTypographic;
            for (i = 0; i < Count; i++)
            {
                title1 = name[i];
                if (mLaSet.InPercent)
                    title2 = (per[i] / per.Max()).ToString("0%");
                else
                    title2 = per[i].ToString();

                // One scale for width and height, so ratio 0.25 gives 0.5 and an icon with a
                // quarter of the full area.
                double muti_en = Math.Sqrt(per[i] / per.Max());
                if (mLaSet.Position == 0)
                {
                    // Labels on top: the icon top is pushed down by (1 − scale)·Length so every
                    // icon's bottom lands on bmpy + 2.4h + spacing + Length.
                    Rectangle bounds = new Rectangle(left, (int)(bmpy + 2.4 * textHeight + mSpacex + (1 - muti_en) * Length), (int)(new_Per_Width * muti_en), (int)(Length * muti_en));
                    g.DrawImage(img1, bounds, new Rectangle(0, 0, widthphoto, heightphoto), GraphicsUnit.Pixel);

                    szl = GetTextBounds(mLaSet.LabelFont,
                                        sf, name[i]);

                    PointF pp01;
                    pp01 = new PointF((int)(left + ((new_Per_Width * muti_en) - szl.Width) / 2), bmpy);
                    g.DrawString(name[i],
                        mLaSet.LabelFont,
                        new SolidBrush(mLaSet.LabelColor),
                        pp01);

                    szl = GetTextBounds(mLaSet.LabelFont,
                            sf, title2);
                    PointF pp02;
                    pp02 = new PointF((int)(left + ((new_Per_Width * muti_en) - szl.Width) / 2), (int)(bmpy + 1.4 * textHeight));
                    g.DrawString(title2,
                        mLaSet.LabelFont,
                        new SolidBrush(mLaSet.LabelColor),
                        pp02);
                }
                else if (mLaSet.Position == 1)
                {
                    // Labels below: icons are bottom-aligned at bmpy + Length and the name starts
                    // one label spacing under that line.
                    Rectangle bounds = new Rectangle(left, (int)(bmpy + (1 - muti_en) * Length), (int)(new_Per_Width * muti_en), (int)(Length * muti_en));
                    g.DrawImage(img1, bounds, new Rectangle(0, 0, widthphoto, heightphoto), GraphicsUnit.Pixel);

                    szl = GetTextBounds(mLaSet.LabelFont, sf, name[i]);
                    PointF pp01 = new PointF((int)(left + ((new_Per_Width * muti_en) - szl.Width) / 2), bmpy + Length + mSpacex);
                    g.DrawString(name[i], mLaSet.LabelFont,
                        new SolidBrush(mLaSet.LabelColor),
                        pp01);


                    szl = GetTextBounds(mLaSet.LabelFont,
                            sf, title2);
                    PointF pp02 = new PointF((int)(left + ((new_Per_Width * muti_en) - szl.Width) / 2),
                        bmpy + Length + mSpacex + (int)(1.4 * textHeight));
                    g.DrawString(title2, mLaSet.LabelFont,
                        new SolidBrush(mLaSet.LabelColor),
                        pp02);
                }
                // Advances by the drawn icon width and the gap, matching the width summed for the
                // bitmap; other label positions draw nothing but still advance.
                left = left + (int)(new_Per_Width * muti_en) + Area;
            }
            if (reg == false)
            {
                // Font size is Length/5 by integer division; the watermark sits at x = Length,
                // vertically centred on the first Length/2 pixels below bmpy.
                Font ff = new Font("宋体", 3 * Length / 15);
                SizeF szff = g.MeasureString("本图由不凡统计图制作", ff);
                g.DrawString("本图由不凡统计图制作", ff,
                    new SolidBrush(Color.FromArgb(120, Color.Black)),
                    new PointF(Length, bmpy + Length / 2 - szff.Height / 2));
            }
            return bmp;
        }
        /// <summary>
        /// 上下交错排列的图标图
        /// </summary>
        public Image DrawChart030203(CustomerData1 mCData, ChartSet mCSet, ChartImageSet mCISet, TitleSet mTSet, LabelSet mLaSet, LegendSet mLeSet, bool reg)
        {
            // Draws icons in two staggered rows around a middle line: even-indexed items above
            // with labels on top, odd-indexed items below with labels underneath. Each row has its
            // own horizontal cursor, both step by random gaps, and the vertical line drifts from
            // item to item; icons are scaled by √(value/max) with a full icon Length pixels wide.
            // The oversized canvas is cropped to the content plus title and margins, and progress
            // goes through ShowProgress.
            int i, j, k, left, top, width, height, i1, i2, LMargin, TMargin, Length, Area, Count, Imarg;
            int bmpx = 0, bmpy = 0, bmpWidth = 0, bmpHeight = 0;
            Point pp0 = new Point(), pp1 = new Point(), pp = new Point();
            int txtwidth, rectwidth, pdwidth;
            int rectstart;
            int left1, height1, height2;

            LMargin = mCSet.LeftMargin;
            TMargin = mCSet.TopMargin;
            Length = mCISet.Set1;
            Area = mCISet.Set2;
            Color mTitleColor = mTSet.TitleColor;
            int mSpace = mTSet.Space;
            int mSpacex = mLaSet.Space;

            Bitmap img1 = new Bitmap("../../Resources/030202.png");               //加载图标原图，并获取原图长宽
            int widthphoto = img1.Width, heightphoto = img1.Height;
            // Scale that makes a full icon Length pixels wide, e.g. Length 60 on a 120-pixel-wide
            // icon gives 0.5.
            double Per_Height = (double)Length / widthphoto;
            Graphics ptImage = Graphics.FromImage(new Bitmap(1, 1));
            SizeF lheight = GetTextBounds(mLaSet.LabelFont,
                    StringFormat.GenericTypographic, "统计图高度基准");
            float textHeight = lheight.Height;

            string[] name = new string[mCData.name.Count];
            double[] per = new double[mCData.name.Count];
            for (i = 0; i < mCData.name.Count; i++)
            {
                name[i] = mCData.name[i];
                per[i] = mCData.data[i];
            }
            Count = mCData.name.Count;   //获取元素数量
            // height1 is 1.5 times a full scaled icon plus two gaps; height2 adds label and title
            // room and is the reference line between the rows, at the vertical middle of the
            // 2·height2 canvas.
            height1 = (int)(1.5 * (heightphoto * Per_Height + 2 * Area));
            string Title = mTSet.Title;            //获取标题数据
            SizeF ttw = ptImage.MeasureString(Title, mTSet.TitleFont); //获取标题尺寸数据
            bmpx = widthphoto + LMargin;
            height2 = height1 + (int)textHeight + mSpacex + TMargin + (int)ttw.Height + mSpace;
            // Width allows each item a full icon plus 10 source pixels and a gap; both rows share
            // this width.
            int bmpWidth2 = bmpx + (int)(Count * ((widthphoto + 10) * Per_Height + Area)) + LMargin;
            bmpHeight = 2 * height2;
            Bitmap bmp = new Bitmap(bmpWidth2, bmpHeight);
            Graphics g = Graphics.FromImage(bmp);       //以图片为底的画布
            g.Clear(mCSet.BackColor); //将底版刷成自定义颜色
            g.SmoothingMode = SmoothingMode.AntiAlias;      //抗锯齿
            PointF pp2;
            SizeF szl;
            StringFormat sf = StringFormat.GenericTypographic;
            Random rnd = new Random();

            // Both rows start at a random indent of 0 to 2·Area − 1 past bmpx, and top2 starts 0
            // to Area − 1 below the middle line.
            left = bmpx + rnd.Next(2 * Area);    //生成两个随机数：left和left1
            left1 = bmpx + rnd.Next(2 * Area);

            int top1 = height2;                 //设置top1和top2

            int top2 = height2 + rnd.Next(Area);
            for (i = 0; i < Count; i++)
            {
                // Progress climbs to 80 item by item, e.g. item 3 of 10 reports 24.
                int gggf = 80 * (i + 1) / Count;
                ShowProgress(gggf); System.Windows.Forms.Application.DoEvents();

                string title2;
                string title1 = name[i];    //获取名字数组
                if (mLaSet.InPercent)
                    title2 = (per[i] / per.Max()).ToString("0%");
                else
                    title2 = per[i].ToString();

                // Scaled icon size is the full size times Per_Height times √(value/max).
                double muti_en = Math.Sqrt(per[i] / per.Max());
                int height3 = (int)(Per_Height * muti_en * heightphoto);
                int width1 = (int)(Per_Height * muti_en * widthphoto);

                // Even items set top1, the icon bottom, 0 to 2·Area − 1 pixels above the previous
                // top2 and draw the icon, the name 2.4 lines up and the value 1 line up above it;
                // odd items set top2, the icon top, the same kind of random amount below the
                // current top1. Each icon's line therefore depends on the one before it in the
                // other row.
                if (i % 2 == 0)       //偶数项画在上方
                {
                    int rx1 = rnd.Next(2 * Area);
                    top1 = top2 - rx1;

                    g.DrawImage(img1, new Rectangle(left, top1 - height3, width1, height3), new Rectangle(0, 0, widthphoto, heightphoto), GraphicsUnit.Pixel);
                    szl = GetTextBounds(mLaSet.LabelFont,
                                   sf, title1);
                    pp2 = new PointF((int)(left + (width1 - szl.Width) / 2), top1 - height3 - mSpacex - (int)(2.4 * textHeight));
                    g.DrawString(title1,
                                mLaSet.LabelFont,
                                new SolidBrush(mLaSet.LabelColor),
                                pp2);

                    szl = GetTextBounds(mLaSet.LabelFont,
                         sf, title2);
                    pp2 = new PointF((int)(left + (width1 - szl.Width) / 2), top1 - height3 - mSpacex - (int)textHeight);
                    g.DrawString(title2,
                                    mLaSet.LabelFont,
                                    new SolidBrush(mLaSet.LabelColor),
                                    pp2);

                    // Only the upper row's cursor moves here, by the icon width and a random gap;
                    // the lower row advances left1 instead.
                    left = left + width1 + rnd.Next(2 * Area);
                }
                else
                {
                    int rx1 = rnd.Next(2 * Area);
                    top2 = top1 + rx1;

                    g.DrawImage(img1, new Rectangle(left1, top2, width1, height3), new Rectangle(0, 0, widthphoto, heightphoto), GraphicsUnit.Pixel);
                    szl = GetTextBounds(mLaSet.LabelFont,
                               sf, title1);
                    pp2 = new PointF((int)(left1 + (width1 - szl.Width) / 2), top2 + height3 + mSpacex);
                    g.DrawString(title1,
                                mLaSet.LabelFont,
                                new SolidBrush(mLaSet.LabelColor),
                                pp2);
                    szl = GetTextBounds(mLaSet.LabelFont,
                       sf, title2);
                    pp2 = new PointF((int)(left1 + (width1 - szl.Width) / 2), top2 + height3 + mSpacex + (int)(1.4 * textHeight));
                    g.DrawString(title2,
                                    mLaSet.LabelFont,
                                    new SolidBrush(mLaSet.LabelColor),
                                    pp2);
                    left1 = left1 + width1 + rnd.Next(2 * Area);
                }
            }
            if (reg == false)
            {
                // Font size 2·Length/15 by integer division, drawn at bmpx and vertically centred
                // on the middle line.
                Font ff = new Font("宋体", 2 * Length / 15);
                SizeF szt = g.MeasureString("本图由不凡统计图制作", ff);
                g.DrawString("本图由不凡统计图制作", ff, new SolidBrush(Color.FromArgb(120, Color.Black)), new PointF(bmpx, height2 - szt.Height / 2));
            }
            
            Rectangle rret;
            // Drawn extent used for the crop; pp is the top-left and pp1 the bottom-right,
            // extended below for the title and the margins.
            rret = MyFunction.GetDrawRange(bmp, mCSet.BackColor);
            pp.X = rret.Left;
            pp.Y = rret.Top;
            pp1.X = rret.Right;
            pp1.Y = rret.Bottom;
            #region 绘制title
            if (mTSet.Show)
            {
                switch (mTSet.Position)
                {
                    case 0:
                    pp0.X = rret.Left;
                    pp0.Y = rret.Top - mSpace - (int)ttw.Height;
                    pp.Y = rret.Top - mSpace - (int)ttw.Height;
                    break;

                    case 1:
                    pp0.X = rret.Left + (rret.Width - (int)ttw.Width) / 2;
                    pp0.Y = rret.Top - mSpace - (int)ttw.Height;
                    pp.Y = rret.Top - mSpace - (int)ttw.Height;
                    break;

                    case 2:
                    pp0.X = rret.Right - (int)ttw.Width;
                    pp0.Y = rret.Top - mSpace - (int)ttw.Height;
                    pp.Y = rret.Top - mSpace - (int)ttw.Height;
                    break;

                    case 3:
                    pp0.X = rret.Left;
                    pp0.Y = rret.Bottom + mSpace;
                    pp1.Y = rret.Bottom + mSpace + (int)ttw.Height; break;

                    case 4:
                    pp0.X = rret.Left + (rret.Width - (int)ttw.Width) / 2;
                    pp0.Y = rret.Bottom + mSpace;
                    pp1.Y = rret.Bottom + mSpace + (int)ttw.Height; break;

                    case 5:
                    pp0.X = rret.Right - (int)ttw.Width;
                    pp0.Y = rret.Bottom + mSpace;
                    pp1.Y = rret.Bottom + mSpace + (int)ttw.Height; break;
                }

                g.DrawString(Title, mTSet.TitleFont, new SolidBrush(mTitleColor), pp0);         //根据标题位置输出标题
            }
            #endregion
            pp.X = pp.X - LMargin;
            pp.Y = pp.Y - TMargin;
            pp1.X = pp1.X + LMargin;
            pp1.Y = pp1.Y + TMargin;
            // Reports 90 just before cropping.
            ShowProgress(90);
            return AcquireRectangleImage(bmp, new Rectangle(pp.X, pp.Y, pp1.X - pp.X, pp1.Y - pp.Y));
        }
        /// <summary>
        /// 按各项颜色着色的图标条形图
        /// </summary>
        public static Image DrawChart030204(CustomerData1 mCData, ChartSet mCSet, ChartImageSet mCISet, TitleSet mTSet, LabelSet mLaSet, LegendSet mLeSet, bool reg)
        {
            // Draws one row per item in the given order: up to ten icons edge to edge, recoloured
            // to the item's colour, each worth a tenth of the largest value, with the rest shown
            // by laying the left part of a recoloured icon over an uncoloured one. Text columns,
            // title placement and bitmap size follow the overlapping icon bar, with room for ten
            // full icons. Returned uncropped with an optional watermark.
            int i, j, k, left, top, width, height, i1, i2, LMargin, TMargin, Length, Area, Count, Imarg;
            int bmpx = 0, bmpy = 0, bmpWidth = 0, bmpHeight = 0;
            Point pp0 = new Point(), pp1 = new Point(), pp = new Point();
            int txtwidth, rectwidth, pdwidth;
            int left1;
            int draw_x = 0, draw_y = 0;
            int num;
            int rectstart = 0;
            int max1 = 0, max2 = 0;
            int min_tag_Width = 0;
            int mSpace = 0;
            int mSpacex = 0;

            LMargin = mCSet.LeftMargin;
            TMargin = mCSet.TopMargin;
            left = LMargin;
            Length = mCISet.Set1;
            Area = mCISet.Set2;
            Color mTitleColor = mTSet.TitleColor;
            mSpace = mTSet.Space;
            mSpacex = mLaSet.Space;

            Bitmap img1 = new Bitmap("../../Resources/030204.png");               //加载图标原图，并获取原图长宽
            int widthphoto = img1.Width, heightphoto = img1.Height;
            double Per_Height = (double)Length / heightphoto;
            int new_Per_Width = Length * widthphoto / heightphoto;
            // Room for ten icons placed edge to edge.
            int new_Per_Width1 = 10 * new_Per_Width;
            Graphics ptImage = Graphics.FromImage(new Bitmap(1, 1));
            SizeF lheight = GetTextBounds(mLaSet.LabelFont,
                    StringFormat.GenericTypographic, "统计图高度基准");
            height = (int)lheight.Height;
            /*
             * 设置传参数组
             */
            string[] name = new string[mCData.name.Count];
            string[] xingshi = new string[mCData.name.Count];
            double[] per = new double[mCData.name.Count];
            Color[] keytone = new Color[mCData.name.Count];
            Imarg = 0;
            for (i = 0; i < mCData.name.Count; i++)      //把原数组合并到新数组中
            {
                name[i] = mCData.name[i];
                per[i] = mCData.data[i];
                keytone[i] = mCData.color[i];
            }
            Count = mCData.name.Count;

            for (i = 0; i < Count; i++)
            {
                if (mLaSet.InPercent)
                    xingshi[i] = (per[i] / per.Max()).ToString("0%");
                else
                    xingshi[i] = per[i].ToString();
                SizeF sname = ptImage.MeasureString(name[i], mLaSet.LabelFont);
                j = (int)sname.Width;
                if (j > min_tag_Width)
                    min_tag_Width = j;
                SizeF sfor = ptImage.MeasureString(xingshi[i], mLaSet.LabelFont);
                k = (int)sfor.Width;
                if (k > Imarg)
                    Imarg = k;
            }

            // Content width and row block height, worked out as in the overlapping icon bar.
            max1 = min_tag_Width + Imarg + new_Per_Width1 + 2 * mSpacex + 10;
            max2 = max2 + Count * (Length + Area) - Area;
            string Title = mTSet.Title;            //获取标题数据
            SizeF ttw = ptImage.MeasureString(Title, mTSet.TitleFont); //获取标题尺寸数据
            if (mTSet.Show)
            {
                top = TMargin;
                left1 = LMargin;
                // A Position below 3 puts the title above the rows and any other value below;
                // Position % 3 picks left, centred or right, e.g. 4 gives below and centred.
                bmpy = mTSet.Position < 3 ? top + mSpace + (int)ttw.Height : top;
                draw_x = mTSet.Position < 3 ? top : bmpy + max2 + mSpace;
                switch (mTSet.Position % 3)
                {
                    case 0:
                        draw_y = left1;
                        break;

                    case 1:
                        draw_y = left1 + (max1 - (int)ttw.Width) / 2;
                        break;

                    case 2:
                        draw_y = left1 + (max1 - (int)ttw.Width);
                        break;
                }
                bmpWidth = 2 * LMargin + max1;
                bmpHeight = 2 * TMargin + max2 + (int)ttw.Height + mSpace;     //获取文字高度
            }
            else
            {
                bmpy = TMargin;
                bmpWidth = 2 * LMargin + max1;
                bmpHeight = 2 * TMargin + max2;
            }

            Bitmap bmp = new Bitmap(bmpWidth, bmpHeight);
            Graphics g = Graphics.FromImage(bmp);       //以图片为底的画布
            g.Clear(mCSet.BackColor); //将底版刷成自定义颜色
            g.SmoothingMode = SmoothingMode.AntiAlias;      //抗锯齿
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            if (mTSet.Show)
            {
                RectangleF rct = new RectangleF(draw_y, draw_x, ttw.Width, ttw.Height);
                g.DrawString(Title, mTSet.TitleFont, new SolidBrush(mTitleColor), rct);         //根据标题位置输出标题
            }
            Pen ptt = new Pen(Color.Black, 2);
            StringFormat sf = StringFormat.GenericTypographic;
            string title2p;
            string title1p;
            Color colorp;
            Color color1p;


            // Icons start after both text columns for label position 0, after the name column only
            // for position 1, and at x 0 for any other value.
            if (mLaSet.Position == 0)       //设置图标起点的x坐标位置
                rectstart = min_tag_Width + Imarg + LMargin + mSpacex;
            else if (mLaSet.Position == 1)
                rectstart = min_tag_Width + LMargin + mSpacex;
            for (i = 0; i < Count; i++)
            {
                // A fresh copy of the icon is loaded for every item so that recolouring one row
                // does not affect the next; img1 stays unmodified and serves as the uncoloured
                // base of partial icons.
                Bitmap img = new Bitmap("../../Resources/030204.png");
                Rectangle bounds = new Rectangle(0, 0, img.Width, img.Height);
                // Locks every pixel in the icon's own format and copies it into a managed array.
                // The loop below treats each 4-byte group as B, G, R, A, the memory layout of
                // 32-bit ARGB bitmaps, so the icon must load with 32 bits per pixel and alpha.
                BitmapData targetData = img.LockBits(bounds, ImageLockMode.ReadWrite, img.PixelFormat);
                IntPtr begin = targetData.Scan0;

                int length = Math.Abs(targetData.Stride) * img.Height;
                byte[] targetBytes = new byte[length];
                //把图片Copy到我们的数组中
                System.Runtime.InteropServices.Marshal.Copy(begin, targetBytes, 0, length);
                {
                    //按该项颜色给不透明的像素重新着色
                    int tempLen = targetBytes.Length;
                    for (int index = 0; index < tempLen; index += 4)
                    {
                        // Pixels with any opacity take the item colour but keep their alpha, so
                        // the icon's shape and soft edges survive; fully transparent pixels are
                        // left alone.
                        if (targetBytes[index + 3] != 0)
                        {
                            targetBytes[index] = keytone[i].B;
                            targetBytes[index + 1] = keytone[i].G;
                            targetBytes[index + 2] = keytone[i].R;
                        }
                    }
                }
                //将数据Copy回去
                System.Runtime.InteropServices.Marshal.Copy(targetBytes, 0, begin, length);
                // The recoloured bytes take effect in img only once copied back and unlocked,
                // before img is drawn.
                img.UnlockBits(targetData);      //解除图片的锁定状态

                title1p = name[i];
                title2p = xingshi[i];
                colorp = keytone[i];
                color1p = Color.FromArgb(80, keytone[i]);
                i1 = i;
                txtwidth = rectstart;

                // j counts whole tenths of the largest value and k the hundredths of the next
                // tenth, e.g. ratio 0.47 gives j = 4 and k = 70 (470 mod 100), so mod = 0.7.
                j = (int)((per[i] / per.Max()) * 100) / 10;       //十分之一
                {
                    k = (int)((1000 * (per[i] / per.Max())) % 100);       //整数乘1000取模100
                    double mod = (double)k / 100;
                    for (int m = 0; m < j; m++)
                    {
                        g.DrawImage(img, new Rectangle(txtwidth, bmpy + i1 * (Length + Area), new_Per_Width, Length), new Rectangle(0, 0, widthphoto, heightphoto), GraphicsUnit.Pixel);
                        txtwidth = (int)(txtwidth + new_Per_Width);
                    }
                    // The partial icon is the uncoloured icon with the left mod share of the
                    // coloured one drawn over it, e.g. 70 % of its width coloured; the source
                    // rectangle is cut to the same share, so the icon is clipped rather than
                    // squeezed.
                    if (k != 0)
                    {
                        g.DrawImage(img1, new Rectangle(txtwidth, bmpy + i1 * (Length + Area), new_Per_Width, Length), new Rectangle(0, 0, widthphoto, heightphoto), GraphicsUnit.Pixel);
                        g.DrawImage(img, new Rectangle(txtwidth, bmpy + i1 * (Length + Area), (int)(new_Per_Width * mod), Length), new Rectangle(0, 0, (int)(widthphoto * mod), heightphoto), GraphicsUnit.Pixel);
                        txtwidth = (int)(txtwidth + new_Per_Width);
                    }
                    if (mLaSet.Position == 0)
                    {
                        lheight = GetTextBounds(mLaSet.LabelFont,
                            sf, title1p + " " + title2p);
                        PointF ppos = new PointF(rectstart - mSpacex - lheight.Width, (int)(bmpy + i1 * (Length + Area) + Length - lheight.Height - 10));
                        g.DrawString(title1p + " " + title2p,
                            mLaSet.LabelFont,
                            new SolidBrush(mLaSet.LabelColor),
                            ppos);
                    }
                    else if (mLaSet.Position == 1)
                    {
                        lheight = GetTextBounds(mLaSet.LabelFont,
                           sf, title1p);
                        PointF ppos = new PointF(rectstart - mSpacex - lheight.Width, (int)(bmpy + i1 * (Length + Area) + Length - lheight.Height - 10));
                        g.DrawString(title1p,
                            mLaSet.LabelFont,
                            new SolidBrush(mLaSet.LabelColor),
                            ppos);
                        lheight = GetTextBounds(mLaSet.LabelFont,
                            sf, title2p);
                        // txtwidth has moved past every icon drawn, so the value follows the run
                        // directly.
                        ppos = new PointF(txtwidth + mSpacex, (int)(bmpy + i1 * (Length + Area) + Length - lheight.Height - 10));
                        g.DrawString(title2p,
                               mLaSet.LabelFont,
                               new SolidBrush(mLaSet.LabelColor),
                               ppos);
                    }
                }
            }
            if (reg == false)
            {
                // Font size new_Per_Width1/15 by integer division, drawn at the icon start and
                // vertically centred on the row block.
                Font ff = new Font("宋体", new_Per_Width1 / 15);
                SizeF szt = g.MeasureString("本图由不凡统计图制作", ff);
                g.DrawString("本图由不凡统计图制作", ff,
                    new SolidBrush(Color.FromArgb(120, Color.Black)),
                    new PointF(rectstart, bmpy + Count * (Length + Area) / 2 - szt.Height / 2));
            }
            return bmp;
        }
    }
}
