/*
 * Drives Form1 end to end through the Ui helper. Each test starts a form and acts on it by calling
 * menu handlers, dialog buttons or mouse overrides. It then checks the point list, the squares'
 * positions against Form1's value-to-pixel conversions, the axis object, and pixels of the
 * rendered plot image. Every form is disposed by its using block. The last test calls
 * Ui.NewMachine first and then reads the values the start left in the current user's registry.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LineAduster;
using Microsoft.Win32;
using Xunit;

namespace PointAdjuster.Tests
{
    // One test for each thing a user does with the program, through Form1 as the program joins it.
    public class JobTests
    {
        /// <summary>
        /// The default curve is y = x³ for x from 0 to 6. That gives seven green squares, each with
        /// its top-left corner at its value's pixel minus half its size, so each square is centred
        /// on the truncated pixel.
        /// </summary>
        [Fact]
        public void StartShowsTheDefaultCurveAsSquaresAtTheirValues()
        {
            using (Form1 form = Ui.Start())
            {
                string[] menus = Ui.Get<MenuStrip>(form, "menuStrip1").Items.Cast<ToolStripItem>().Where(i => i.Visible).Select(i => i.Text).ToArray();
                Assert.Equal(new[] { "文件", "数据点操作", "线条类型", "坐标系调整设置", "软件使用手册" }, menus);
                Assert.Equal(new[] { 0.0, 1, 8, 27, 64, 125, 216 }, Ui.Points(form).Select(p => p.y));
                Assert.Equal(7, Ui.Plot(form).Controls.OfType<MyPointControl>().Count());
                foreach (MyPointControl square in Ui.Squares(form))
                {
                    Assert.Equal(Color.Green.ToArgb(), square.BackColor.ToArgb());
                    int x = (int)form.transferValueXToCursorInPB(square.xValue) - square.Width / 2;
                    int y = (int)form.transferValueYToCursorInPB(square.yValue) - square.Height / 2;
                    Assert.Equal(new Point(x, y), square.Location);
                }
                Assert.Equal("X", Ui.Axes(form).strXAxisTitle);
            }
        }

        [Fact]
        public void ImportReplacesThePointsAndFitsTheAxes()
        {
            using (Form1 form = Ui.Start())
            {
                // The header "Y X" makes the first column y, so x comes from the second. Commas,
                // semicolons, tabs and runs of spaces all split the columns. The axes are fitted
                // to the data: x from 10 to 50 and y from 1 to 25.
                Ui.Import(form, "Y X\n1,10\n4;20\n9\t30\n16   40\n25 50\n");

                Assert.Equal(new[] { 10.0, 20, 30, 40, 50 }, Ui.Points(form).Select(p => p.x));
                Assert.Equal(new[] { 1.0, 4, 9, 16, 25 }, Ui.Points(form).Select(p => p.y));
                Assert.Equal(5, Ui.Plot(form).Controls.OfType<MyPointControl>().Count());
                pictureBoxProperty axes = Ui.Axes(form);
                Assert.Equal(new[] { 10.0, 50, 1, 25 }, new[] { axes.gridXValuemin, axes.gridXValuemax, axes.gridYValuemin, axes.gridYValuemax });

                // A line that does not hold two numbers is skipped: it adds no point and no range.
                Ui.Import(form, "X Y\n1 10\nabc def\n3 x\n4 40\n");
                // With the header "X Y", the kept lines "1 10" and "4 40" give x values of 1 and
                // 4. The axes then span x from 1 to 4 and y from 10 to 40.
                Assert.Equal(new[] { 1.0, 4 }, Ui.Points(form).Select(p => p.x));
                axes = Ui.Axes(form);
                Assert.Equal(new[] { 1.0, 4, 10, 40 }, new[] { axes.gridXValuemin, axes.gridXValuemax, axes.gridYValuemin, axes.gridYValuemax });
            }
        }

        [Fact]
        public void ExportWritesTheColumnsInTheImportedOrder()
        {
            using (Form1 form = Ui.Start())
            {
                Ui.Import(form, "Y X\n1 10\n4 20\n");
                // Setting FileName and calling the FileOk handler directly writes the file without
                // showing the dialog. The message texts shown meanwhile are collected for the
                // check below.
                string output = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
                Ui.Get<SaveFileDialog>(form, "saveFileDialog_export").FileName = output;

                var messages = Ui.AnswerMessageBoxes(() => Ui.Call(form, "saveFileDialog_export_FileOk", form, new System.ComponentModel.CancelEventArgs()));

                Assert.Contains("数据导出成功！", messages);
                // The header and the rows come back in the imported column order, separated by
                // tabs.
                Assert.Equal(new[] { "Y\tX", "1\t10", "4\t20" }, File.ReadAllLines(output));
            }
        }

        [Fact]
        public void DraggedPointTakesTheValuesAtTheDropPositionAgainAndAgain()
        {
            using (Form1 form = Ui.Start())
            {
                MyPointControl square = Ui.Squares(form)[3];
                // A second drag of the same square checks that it starts from where the first drag
                // left it.
                Ui.Drag(square, new Point(300, 200));
                Ui.AssertAtPixel(form, Ui.Points(form)[3], new Point(300, 200));

                Ui.Drag(square, new Point(350, 120));
                Ui.AssertAtPixel(form, Ui.Points(form)[3], new Point(350, 120));
                // The square's own value stays equal to the list entry, and its centre sits on the
                // drop pixel.
                Assert.Equal(Ui.Points(form)[3].x, square.xValue);
                Assert.Equal(new Point(350, 120), Ui.SquareCentre(square));
            }
        }

        [Fact]
        public void PointMenuDeletesAndOpensTheInsertDialogAtThatPoint()
        {
            using (Form1 form = Ui.Start())
            {
                // Square 2 is the point (2, 8). The dialog's index is one-based, so inserting
                // after this point offers 4 and inserting before it offers 3.
                Ui.Squares(form)[2].contextMenu1_insertAfterThisPoint.PerformClick();
                Form_InsertPoint dialog = Ui.Get<Form_InsertPoint>(form, "fm_InsertPoint");
                Assert.Equal(new[] { "4", "2", "8" }, new[] { dialog.tb_index.Text, dialog.tb_x.Text, dialog.tb_y.Text });
                Ui.Squares(form)[2].contextMenu1_insertBeforeThisPoint.PerformClick();
                Assert.Equal("3", Ui.Get<Form_InsertPoint>(form, "fm_InsertPoint").tb_index.Text);

                MyPointControl square = Ui.Squares(form)[2];
                // Deleting removes x = 2 from the list and disposes that square.
                square.contextMenu1_deletePoint.PerformClick();

                Assert.Equal(new[] { 0.0, 1, 3, 4, 5, 6 }, Ui.Points(form).Select(p => p.x));
                Assert.True(square.IsDisposed);
            }
        }

        [Fact]
        public void InsertDialogPutsThePointAtItsPosition()
        {
            using (Form1 form = Ui.Start())
            {
                // Index 3 puts the point at list position 2, between x = 1 and x = 2, and every
                // square is renumbered from 0 to 7.
                Ui.InsertDialog(form, "3", "1.5", "100").btnInsert.PerformClick();

                Assert.Equal(new[] { 0.0, 1, 1.5, 2, 3, 4, 5, 6 }, Ui.Points(form).Select(p => p.x));
                Assert.Equal(100, Ui.Points(form)[2].y);
                Assert.Equal(Enumerable.Range(0, 8), Ui.Squares(form).Select(s => s.index));
                // The centre is compared with the stored picture-box position truncated to whole
                // pixels.
                Assert.Equal(new Point((int)Ui.Points(form)[2].xInPB, (int)Ui.Points(form)[2].yInPB), Ui.SquareCentre(Ui.Squares(form)[2]));
            }
        }

        [Fact]
        public void ClearRemovesEveryPointAndInsertingStillWorks()
        {
            using (Form1 form = Ui.Start())
            {
                Ui.Click(form, "mainMenu_insert_clearAllPoint_Click");
                Assert.Empty(Ui.Points(form));
                Assert.Empty(Ui.Plot(form).Controls.OfType<MyPointControl>());

                // Index 1 into the empty list still adds a point and its square.
                Ui.InsertDialog(form, "1", "2", "3").btnInsert.PerformClick();
                Assert.Single(Ui.Squares(form));
            }
        }

        [Fact]
        public void LineTypeMovesTheCheckAndDrawsTheBezierWithGuides()
        {
            using (Form1 form = Ui.Start())
            {
                pointValue p3 = Ui.Points(form)[3], p4 = Ui.Points(form)[4];
                // Samples the 49 interior points of the straight chord from point 3 to point 4,
                // rounds them to pixels, and counts those painted in the given colour.
                int AlongSegment(Color colour)
                {
                    Bitmap image = (Bitmap)Ui.Plot(form).Image;
                    return Enumerable.Range(1, 49).Count(i => image.GetPixel((int)Math.Round(p3.xInPB + (p4.xInPB - p3.xInPB) * i / 50), (int)Math.Round(p3.yInPB + (p4.yInPB - p3.yInPB) * i / 50)).ToArgb() == colour.ToArgb());
                }
                Assert.Equal(49, AlongSegment(Color.Green));

                // After switching to Bezier, the chord is no longer green and gray guides cover
                // part of it. A point returned by the same Bezier routine, built from all the
                // points, is painted green.
                Ui.Click(form, "mainMenu_lineType_bezier_Click");

                Assert.True(Ui.Get<ToolStripMenuItem>(form, "mainMenu_lineType_bezier").Checked);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "mainMenu_lineType_line").Checked);
                Assert.Equal(0, AlongSegment(Color.Green));
                Assert.InRange(AlongSegment(Color.Gray), 10, 49);
                PointF[] control = Ui.Points(form).Select(p => new PointF((float)p.xInPB, (float)p.yInPB)).ToArray();
                PointF onCurve = Bezier.draw_bezier_curves(control, control.Length, 0.5f)[1];
                Assert.Equal(Color.Green.ToArgb(), ((Bitmap)Ui.Plot(form).Image).GetPixel((int)onCurve.X, (int)onCurve.Y).ToArgb());
            }
        }

        [Fact]
        public void AxisSettingsDialogAppliesRangesTitlesAndGrid()
        {
            using (Form1 form = Ui.Start())
            {
                // The dialog opens with the current axes, x from -2 and y up to 300. After OK, the
                // new ranges, title and grid switch are stored and the dialog is disposed. Square
                // 4, the point (4, 64), then sits at its pixel under the new axes.
                Ui.Click(form, "mainMenu_setting_setting1_Click");
                fmAxisSetting dialog = Ui.Get<fmAxisSetting>(form, "fmAxisSettingVar");
                Assert.Equal("-2", dialog.Controls["tb_xMin"].Text);
                Assert.Equal("300", dialog.Controls["tb_yMax"].Text);
                dialog.Controls["tb_xMin"].Text = "0";
                dialog.Controls["tb_xMax"].Text = "10";
                dialog.Controls["tb_yMin"].Text = "0";
                dialog.Controls["tb_yMax"].Text = "250";
                dialog.Controls["tb_xTitle"].Text = "时间";
                ((CheckBox)dialog.Controls["cb_showMinorGrid"]).Checked = false;
                dialog.btnOK.PerformClick();

                pictureBoxProperty axes = Ui.Axes(form);
                Assert.Equal(new[] { 0.0, 10, 0, 250 }, new[] { axes.gridXValuemin, axes.gridXValuemax, axes.gridYValuemin, axes.gridYValuemax });
                Assert.Equal("时间", axes.strXAxisTitle);
                Assert.False(axes.bShowMinererGrid);
                Assert.True(dialog.IsDisposed);
                MyPointControl square = Ui.Squares(form)[4];
                Assert.Equal(new Point((int)form.transferValueXToCursorInPB(4), (int)form.transferValueYToCursorInPB(64)), Ui.SquareCentre(square));
            }
        }

        [Fact]
        public void WheelZoomsAroundTheCursorAndTheLabelShowsItsValues()
        {
            using (Form1 form = Ui.Start())
            {
                PictureBox plot = Ui.Plot(form);
                // The value under a cursor a quarter of the way into the plot is read before one
                // wheel notch of 120. Afterwards the X range spans 5, and that pixel still maps to
                // the same values to 6 decimals, so the zoom is centred on the cursor.
                Point cursor = new Point(plot.Width / 4, plot.Height / 4);
                double x = form.transferCursorInPBToValueX(cursor.X), y = form.transferCursorInPBToValueY(cursor.Y);

                Ui.Mouse(plot, "OnMouseWheel", MouseButtons.None, cursor, 120);

                pictureBoxProperty axes = Ui.Axes(form);
                Assert.Equal(5, axes.gridXValuemax - axes.gridXValuemin, 6);
                Assert.Equal(x, form.transferCursorInPBToValueX(cursor.X), 6);
                Assert.Equal(y, form.transferCursorInPBToValueY(cursor.Y), 6);
                // The squares are repositioned for the new axes as well.
                Assert.Equal(Ui.SquareCentre(Ui.Squares(form)[1]), new Point((int)form.transferValueXToCursorInPB(1), (int)form.transferValueYToCursorInPB(1)));

                // A plain move over the plot shows the label with the cursor's values, in the form
                // "X = … ; Y = …".
                Ui.Mouse(plot, "OnMouseMove", MouseButtons.None, cursor);
                Label label = Ui.Get<Label>(form, "lb_xyShower");
                Assert.True(label.Visible);
                Assert.Equal("X = " + form.transferCursorInPBToValueX(cursor.X) + " ; Y = " + form.transferCursorInPBToValueY(cursor.Y), label.Text);
            }
        }

        [Fact]
        public void PlotAndSquaresFollowTheWindowSize()
        {
            using (Form1 form = Ui.Start())
            {
                // Normal state lets the new Size take effect. DoEvents runs the resize before the
                // plot width and square 6, the point (6, 216), are checked.
                form.WindowState = FormWindowState.Normal;
                int width = Ui.Plot(form).Width;
                form.Size = new Size(form.Width - 200, form.Height - 100);
                Application.DoEvents();

                Assert.Equal(width - 200, Ui.Plot(form).Width);
                MyPointControl square = Ui.Squares(form)[6];
                Assert.Equal(new Point((int)form.transferValueXToCursorInPB(6), (int)form.transferValueYToCursorInPB(216)), Ui.SquareCentre(square));
            }
        }

        [Fact]
        public void ManualOpensWithTheHelpPicture()
        {
            using (Form1 form = Ui.Start())
            {
                // The help window is found among the open forms and is visible after the handler
                // returns, so it is shown without blocking. The inner using block closes it.
                Ui.Click(form, "menuHelp_Click");
                using (fmHelp manual = Application.OpenForms.OfType<fmHelp>().Single())
                {
                    Assert.True(manual.Visible);
                    Assert.NotNull(manual.Controls.OfType<PictureBox>().Single().Image);
                    Assert.True(manual.AutoScroll);
                }
            }
        }

        [Fact]
        public void FirstStartRecordsAFreshTrialThatHasNotExpired()
        {
            // After Ui.NewMachine, starting the form leaves three registry values. FU equals
            // GenerateCoreProductNumber(8). FUT decodes from Base64 to a time within the last day.
            // TD decodes to an integer from 5 to 9.
            Ui.NewMachine();
            using (Form1 form = Ui.Start())
            {
                RegistryKey trial = Registry.CurrentUser.OpenSubKey(@"software\MQ Inc\PointAdjuster_v1.0\FU");
                Assert.Equal(form.GenerateCoreProductNumber(8), trial.GetValue("FU"));
                DateTime firstUse = DateTime.Parse(EncryptHelper.Base64Decode((string)trial.GetValue("FUT")));
                Assert.InRange((DateTime.Now - firstUse).TotalDays, 0, 1);
                Assert.InRange(int.Parse(EncryptHelper.Base64Decode((string)trial.GetValue("TD"))), 5, 9);
                // Such a first start counts as neither registered nor expired, and the register
                // menu item stays available.
                Assert.False(Ui.Get<bool>(form, "bHaveRegestered"));
                Assert.False(Ui.Get<bool>(form, "bTryVersionHaveExpired"));
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "menuSoftwareRegester").Available);
            }
        }
    }
}
