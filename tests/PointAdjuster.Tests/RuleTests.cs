/*
 * Tests Form1's rules by driving it the way its menus and mouse do, through the Ui helpers, and
 * checking its point lists, axes, drawing and registry state. Each test starts its own form, so no
 * state passes between tests except the registry. A few tests call the tick, Bezier and spline
 * code directly and check the results against hand-worked numbers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LineAduster;
using Microsoft.Win32;
using Xunit;

namespace PointAdjuster.Tests
{
    // The rules, branches and error paths that the jobs rest on.
    public class RuleTests
    {
        [Fact]
        public void Reader_KeepsColumnsUnderAnXYHeaderAndIgnoresAHeaderOnlyFile()
        {
            using (Form1 form = Ui.Start())
            {
                // The header line and the blank line give no points, and both a space and a comma
                // separate the two values, so the rows "3 4" and "5,6" give the points (3,4) and
                // (5,6).
                Ui.Import(form, "x y\n\n3 4\n5,6\n");
                Assert.Equal(new[] { 3.0, 5 }, Ui.Points(form).Select(p => p.x));
                Assert.Equal(new[] { 4.0, 6 }, Ui.Points(form).Select(p => p.y));

                // A file with only a header, in either case, yields no rows, and the points from
                // the previous import are still there afterwards.
                Ui.Import(form, "X Y\n");
                Assert.Equal(new[] { 3.0, 5 }, Ui.Points(form).Select(p => p.x));
            }
        }

        /// <summary>
        /// In the first row the range -2..8 is split into steps of 2 that start at -2 itself, so
        /// the offset is 0. In the second row 0.5 is the first multiple of 0.5 at or above 0.3,
        /// which gives an offset of 0.2 from the minimum.
        /// </summary>
        [Theory]
        [InlineData(-2, 8, 2, 0, 5, 0.5, 0)]
        [InlineData(0.3, 4.3, 0.5, 0.2, 7, 0.1, 0)]
        public void TickSpacing_StartsAtTheFirstRoundValueInsideTheRange(double min, double max, double interval, double firstHalf, int count, double minorInterval, double minorFirstHalf)
        {
            using (Form1 form = Ui.Start())
            {
                AxisInterPara ticks = form.compuMoveAxisInterPara(min, max);
                Assert.Equal(interval, ticks.Way2_Interal, 9);
                Assert.Equal(firstHalf, ticks.Way2_firstHalfInteral, 9);
                Assert.Equal(count, ticks.Way2_InteralNumber);
                Assert.Equal(minorInterval, ticks.Way2_minererInteral, 9);
                Assert.Equal(minorFirstHalf, ticks.Way2_firstHalfminererInteral, 9);
            }
        }

        [Fact]
        public void Bezier_RunsFromTheFirstToTheLastControlPointWithBernsteinWeights()
        {
            PointF[] control = { new PointF(0, 0), new PointF(4, 8), new PointF(8, 0) };
            // A step of 0.25 gives t = 0, 0.25, 0.5, 0.75 and 1, which makes five points. At t =
            // 0.25 the weights are 0.5625, 0.375 and 0.0625, so x = 0.375·4 + 0.0625·8 = 2 and y =
            // 0.375·8 = 3. At t = 0.5 the weights are 0.25, 0.5 and 0.25, which gives (4, 4).
            PointF[] curve = Bezier.draw_bezier_curves(control, 3, 0.25f);
            Assert.Equal(5, curve.Length);
            Assert.Equal(control[0], curve[0]);
            Assert.Equal(new PointF(4, 4), curve[2]);
            Assert.Equal(new PointF(2, 3), curve[1]);
            Assert.Equal(control[2], curve[4]);

            // Past 67 control points the binomial weights no longer fit in 64 bits.
            PointF[] line = Enumerable.Range(0, 80).Select(i => new PointF(i, 2 * i)).ToArray();
            // With a step of 0.5, index 1 is t = 0.5. The weights there are symmetric, so on the
            // line y = 2x the point falls at the mean x of 0..79, which is 39.5, and at y = 79.
            PointF middle = Bezier.draw_bezier_curves(line, line.Length, 0.5f)[1];
            Assert.Equal(39.5, middle.X, 3);
            Assert.Equal(79, middle.Y, 3);
        }

        [Fact]
        public void Spline_PassesThroughThePointsAndExtrapolatesThroughTheEndThree()
        {
            SplinePointClass[] square = new[] { 0.0, 1, 2, 3 }.Select(x => new SplinePointClass { x = x, y = x * x }).ToArray();
            // The queries 1, 2 and 3 fall on the given points. The queries -1 and 4 lie outside
            // the range and follow the parabola through the nearest end three points, so (-1)² = 1
            // and 4² = 16.
            double[] y = SplineMath.SplineInsertPoint(square, new[] { 1.0, 2, 3, -1, 4 }, 1);
            Assert.Equal(new[] { 1.0, 4, 9, 1, 16 }, y.Select(v => Math.Round(v, 9)));

            SplinePointClass[] two = { new SplinePointClass { x = 0, y = 1 }, new SplinePointClass { x = 2, y = 5 } };
            // With only two points the curve is the line y = 1 + 2x, which gives -1 at x = -1 and
            // 9 at x = 4.
            Assert.Equal(new[] { -1.0, 9 }, SplineMath.SplineInsertPoint(two, new[] { -1.0, 4 }, 1));

            // Points on a straight line give that line between them too, the first interval included.
            SplinePointClass[] line = new[] { 0.0, 1, 3, 4, 6 }.Select(x => new SplinePointClass { x = x, y = 2 * x + 1 }).ToArray();
            double[] between = { 0.5, 2, 3.5, 5 };
            Assert.Equal(between.Select(x => 2 * x + 1), SplineMath.SplineInsertPoint(line, between, 1).Select(v => Math.Round(v, 9)));
        }

        [Fact]
        public void SplineHandler_DrawsTheCurveThroughThePoints()
        {
            using (Form1 form = Ui.Start())
            {
                // Choosing spline unticks the straight-line item, so only one line type is checked
                // at a time.
                Ui.Click(form, "mainMenu_lineType_spline_Click");
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "mainMenu_lineType_spline").Checked);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "mainMenu_lineType_line").Checked);
                Bitmap image = (Bitmap)Ui.Plot(form).Image;
                // Only the second to fourth points are sampled. Each one's centre pixel must have
                // been drawn in the curve's colour.
                foreach (pointValue p in Ui.Points(form).Skip(1).Take(3))
                {
                    Assert.Equal(Color.Green.ToArgb(), image.GetPixel((int)p.xInPB, (int)p.yInPB).ToArgb());
                }
            }
        }

        [Fact]
        public void Insert_ClampsThePositionToTheEndsAndRefusesText()
        {
            using (Form1 form = Ui.Start())
            {
                // The index 99 lies past the end, so (9,9) is appended after the seven points
                // 0..6. The index -4 is clamped to 0, which puts the second (9,9) first.
                Form_InsertPoint dialog = Ui.InsertDialog(form, "99", "9", "9");
                dialog.btnInsert.PerformClick();
                dialog.tb_index.Text = "-4";
                dialog.btnInsert.PerformClick();
                Assert.Equal(new[] { 9.0, 0, 1, 2, 3, 4, 5, 6, 9 }, Ui.Points(form).Select(p => p.x));

                dialog.tb_y.Text = "abc";
                // Non-numeric input is refused with a message. Both the point list and the square
                // list stay at nine entries, so the two lists stay the same length.
                var messages = Ui.AnswerMessageBoxes(() => dialog.btnInsert.PerformClick());
                Assert.Contains("输入非数字，请重新输入！", messages);
                Assert.Equal(9, Ui.Points(form).Count);
                Assert.Equal(9, Ui.Squares(form).Count);
            }
        }

        [Fact]
        public void DeleteThroughTheMenu_RenumbersTheLaterSquares()
        {
            using (Form1 form = Ui.Start())
            {
                // Deleting index 1 twice removes x = 1 and then x = 2, which has moved up into
                // that slot. The tooltips show that the remaining squares are renumbered 0..4.
                Ui.Squares(form)[1].contextMenu1_deletePoint.PerformClick();
                Ui.Squares(form)[1].contextMenu1_deletePoint.PerformClick();
                Assert.Equal(new[] { 0.0, 3, 4, 5, 6 }, Ui.Points(form).Select(p => p.x));
                Assert.Equal(new[] { "0", "1", "2", "3", "4" }, Ui.Squares(form).Select(s => s.contextMenu1_insertAfterThisPoint.ToolTipText));
            }
        }

        [Fact]
        public void RectangleZoomThenDrag_KeepsTheDroppedValue()
        {
            using (Form1 form = Ui.Start())
            {
                PictureBox plot = Ui.Plot(form);
                Point from = new Point(plot.Width / 4, plot.Height / 8), to = new Point(plot.Width * 3 / 4, plot.Height * 7 / 8);
                double xMin = form.transferCursorInPBToValueX(from.X), yMax = form.transferCursorInPBToValueY(from.Y);
                // A left drag across the plot zooms to the dragged rectangle. The press point
                // becomes the new left x value and the top y value.
                Ui.Mouse(plot, "OnMouseDown", MouseButtons.Left, from);
                Ui.Mouse(plot, "OnMouseUp", MouseButtons.Left, to);
                Assert.Equal(xMin, Ui.Axes(form).gridXValuemin, 9);
                Assert.Equal(yMax, Ui.Axes(form).gridYValuemax, 9);

                MyPointControl square = Ui.Squares(form)[3];
                // After the zoom, square 3 is placed again at the pixel of its value (3, 27).
                Assert.Equal(new Point((int)form.transferValueXToCursorInPB(3), (int)form.transferValueYToCursorInPB(27)), Ui.SquareCentre(square));
                Point drop = new Point(Ui.SquareCentre(square).X + 20, Ui.SquareCentre(square).Y - 30);
                // The square is dropped 20 pixels right of and 30 pixels above its centre. The
                // stored value must convert back to within a pixel of the drop point.
                Ui.Drag(square, drop);
                Ui.AssertAtPixel(form, Ui.Points(form)[3], drop);
            }
        }

        [Fact]
        public void RightDrag_PansTheAxesWithTheCursor()
        {
            using (Form1 form = Ui.Start())
            {
                PictureBox plot = Ui.Plot(form);
                double x = form.transferCursorInPBToValueX(100), y = form.transferCursorInPBToValueY(100);
                // A right drag of (60, 40) pans the view. The value under the press point ends up
                // under the release point, and the x span stays at the 10 it started with, -2..8.
                Ui.Mouse(plot, "OnMouseDown", MouseButtons.Right, new Point(100, 100));
                Ui.Mouse(plot, "OnMouseUp", MouseButtons.Right, new Point(160, 140));

                Assert.Equal(x, form.transferCursorInPBToValueX(160), 9);
                Assert.Equal(y, form.transferCursorInPBToValueY(140), 9);
                Assert.Equal(10, Ui.Axes(form).gridXValuemax - Ui.Axes(form).gridXValuemin, 9);
                // The squares move with the pan, so square 2 stays at the pixel of its value (2,
                // 8).
                Assert.Equal(new Point((int)form.transferValueXToCursorInPB(2), (int)form.transferValueYToCursorInPB(8)), Ui.SquareCentre(Ui.Squares(form)[2]));
            }
        }

        [Fact]
        public void AxisSettings_RefusesTextAndKeepsTheSettings()
        {
            using (Form1 form = Ui.Start())
            {
                Ui.Click(form, "mainMenu_setting_setting1_Click");
                fmAxisSetting dialog = Ui.Get<fmAxisSetting>(form, "fmAxisSettingVar");
                dialog.Controls["tb_xMin"].Text = "-1";
                dialog.Controls["tb_yMax"].Text = "lots";
                dialog.Controls["tb_yTitle"].Text = "Z";

                // One bad field makes the dialog apply nothing. xMin keeps -2 rather than -1, and
                // the title keeps "Y" rather than "Z".
                var messages = Ui.AnswerMessageBoxes(() => dialog.btnOK.PerformClick());

                Assert.Contains("输入非数字，请重新输入！", messages);
                Assert.Equal(-2, Ui.Axes(form).gridXValuemin);
                Assert.Equal(300, Ui.Axes(form).gridYValuemax);
                Assert.Equal("Y", Ui.Axes(form).strYAxisTitle);
            }
        }

        [Fact]
        public void Trial_EndsWhenTheFirstUseIsOlderThanTheTrialDays()
        {
            using (Form1 form = Ui.Start())
            {
                const string key = @"software\MQ Inc\PointAdjuster_v1.0\FU";
                // The stored first-use value is kept so that the finally block can restore it for
                // later tests.
                string firstUse = (string)Registry.CurrentUser.OpenSubKey(key).GetValue("FUT");
                void RecordFirstUse(string value)
                {
                    using (RegistryKey trial = Registry.CurrentUser.OpenSubKey(key, true))
                    {
                        trial.SetValue("FUT", value);
                    }
                }
                try
                {
                    // The value is a Base64-encoded date. A first use 10 days back counts as
                    // expired and one 4 days back does not, so the trial length lies between those
                    // two.
                    RecordFirstUse(EncryptHelper.Base64Encode(DateTime.Now.AddDays(-10).ToString()));
                    Assert.True((bool)Ui.Call(form, "TryVersionHaveExpired"));
                    RecordFirstUse(EncryptHelper.Base64Encode(DateTime.Now.AddDays(-4).ToString()));
                    Assert.False((bool)Ui.Call(form, "TryVersionHaveExpired"));
                }
                finally
                {
                    RecordFirstUse(firstUse);
                }
            }
        }

        [Fact]
        public void Registration_RefusesAWrongKey()
        {
            using (Form1 form = Ui.Start())
            {
                Ui.Get<TextBox>(form, "tbRegesterNumber").Text = "0123-4567-89AB-CDEF";
                // A key in the expected grouped format that is still not valid is refused with a
                // message, and the form stays unregistered.
                var messages = Ui.AnswerMessageBoxes(() => Ui.Click(form, "Regester_Click"));
                Assert.Contains("注册码无效，请重新输入！", messages);
                Assert.False((bool)Ui.Call(form, "HaveRegestered"));
            }
        }
    }
}
