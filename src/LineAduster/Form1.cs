/*
 * An interactive point editor built on two stacked picture boxes: pb_mainMap carries the axis
 * frame, tick labels and titles, and pb_mainGrid, made its child, carries the grid lines and the
 * curve, with one draggable MyPointControl marker per data point parented on it. Data values in
 * arrPointValue are the source of truth, and the transfer methods map them to and from grid pixels
 * using the value range in pictureBoxProperty. Every range change (drag zoom, right-drag pan,
 * wheel zoom, import, settings dialog, resize) follows one order: refreshPB, then refresh pixel
 * positions from values, then refreshContrlPointLocation. Text import and export, an administrator
 * check and a registry-based registration and trial gate complete the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;
using LineAduster;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace LineAduster
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Timestamps of alternating mouse-ups on either picture box; two releases within 500 ms
        /// count as a double click and open the axis settings dialog.
        /// </summary>
        DateTime t1, t2;
        private string strOpenFileName;
        private string strSaveFileName;
        /// <summary>
        /// Set by readDataFromFile from the header line and reused by export to choose column
        /// order; it stays false until a file is imported, so export then writes y first.
        /// </summary>
        private bool bReadMeathodIsXY;
        /// <summary>
        /// A 1x1 bitmap whose Graphics (gtemp) is used only to measure text, so label widths can be
        /// known before drawing on the real bitmaps.
        /// </summary>
        private Bitmap bmptemp;
        private Graphics gtemp;
        /// <summary>
        /// Bounds of the points read from the last import; ReadFromPreToData copies them into the
        /// grid range so the imported data fill the grid exactly.
        /// </summary>
        private double preReadXMin;
        private double preReadXMax;
        private double preReadYMin;
        private double preReadYMax;
        /// <summary>
        /// Starts as pb_mainMap.Width / 300 computed in integer arithmetic before the cast, so a
        /// 1196 px map gives 3, not 3.99; ResizeEnd scales it by the width ratio.
        /// </summary>
        private float k_pictureboxResize;
        /// <summary>
        /// Seeded from pb_mainMap's size in initialGlobalVar, but Form1_ResizeBegin and
        /// Form1_Resize later store the whole form's Width and Height here.
        /// </summary>
        private int formerFormWihdth;
        private int formerFormHeight;
        /// <summary>
        /// Parallel lists: arrPointValue[i] holds a pointValue and arrContrlPoints[i] the marker
        /// that shows it, and every loop indexes both with the same i up to arrPointValue.Count, so
        /// insertions and removals must touch both at the same index.
        /// </summary>
        private ArrayList arrPointValue;
        private ArrayList arrPointValuePreRead;
        private ArrayList arrContrlPoints;
        /// <summary>
        /// Holds the visible value range, tick layout and all colours, fonts and margins; the axis
        /// settings dialog replaces this reference wholesale when OK is pressed.
        /// </summary>
        private pictureBoxProperty pictureBoxProperty;
        /// <summary>
        /// Graphics objects for the current pb_mainMap and pb_mainGrid bitmaps; refreshPB disposes
        /// and recreates both each time it replaces the images.
        /// </summary>
        private Graphics gPBMain;
        private Graphics gPBGrid;
        /// <summary>
        /// Both dialogs are rebuilt on every opening, with the old instance disposed first, so only
        /// one of each exists at a time.
        /// </summary>
        private Form_InsertPoint fm_InsertPoint;
        private fmAxisSetting fmAxisSettingVar;
        private DrawLineType drawlineType;
        private bool bGlobalZoomIsEnabled;
        private bool bGlobalMoveIsEnabled;

        /// <summary>
        /// Runs the administrator check before InitializeComponent; a non-elevated start shows a
        /// message and ends the process, so no window is ever built.
        /// </summary>
        public Form1()
        {
            bool bRunAsroot = IsRunAsAdmin();
            if(!bRunAsroot)
            {
                MessageBox.Show("请在exe程序上右键选择“以管理员身份运行”！");
                // Environment.Exit ends the process at once, rather than returning from the
                // constructor with a half-built form.
                System.Environment.Exit(0);
            }

            InitializeComponent();
        }

        /// <summary>
        /// Asks Windows whether the current process identity is in the built-in Administrators
        /// role; under UAC a non-elevated process reports false even for an administrator account.
        /// </summary>
        public static bool IsRunAsAdmin()
        {
            System.Security.Principal.WindowsIdentity id = System.Security.Principal.WindowsIdentity.GetCurrent();
            System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(id);
            return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);

        }
        /// <summary>
        /// Startup order matters: the grid box is reparented first, then state and the first
        /// drawing are set up, and only then are markers created, because marker positions depend
        /// on the grid box size that drawing sets.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Making pb_mainGrid a child of pb_mainMap makes its Left and Top, later set to
            // gridLeft and gridTop, relative to the map, which is what the offset drawing on
            // gPBMain assumes.
            this.pb_mainGrid.Parent = this.pb_mainMap;
            initialGlobalVar();
            // initialPB draws with the Way2 tick defaults from initialGlobalVar; the tick layout
            // is first recomputed from the range by the next refreshPB.
            initialPB();



            // Builds one marker per default sample point; arrContrlPoints is empty here, so each
            // Insert(i) appends in order.
            intialAllContrlPoints_fromValues();

            //线条类型的初始化
            switch (drawlineType)
            {
                // Syncs the menu check marks with drawlineType, which initialGlobalVar has just
                // set to Line.
                case DrawLineType.Line:
                    mainMenu_lineType_line.Checked = true;
                    break;
                case DrawLineType.Bezier:
                    mainMenu_lineType_bezier.Checked = true;
                    break;
                case DrawLineType.Spline:
                    mainMenu_lineType_spline.Checked = true;
                    break;
            }
            // Maximizing changes the form size, so Form1_Resize rebuilds bitmaps and marker
            // positions at the new size.
            this.WindowState = FormWindowState.Maximized;

            //注册所需
            this.menuSoftwareRegester.Visible = false;
            // When the stored registration value does not match this machine, the register menu
            // item is shown and the trial state is worked out; expiry is not enforced here but at
            // each editing action through InformRegester.
            if (!HaveRegestered()) 
            {
                bHaveRegestered = false;
                this.menuSoftwareRegester.Visible = true;

                //判断是否是该机器第一次运行该软件
                if (IsFirstTimeUseInMachine())
                {
                    // The first run on this user's registry writes the marker, start time and
                    // trial length that TryVersionHaveExpired reads on the next line.
                    bIsFirstTimeUseInMachine = true;
                    InitialFirstTimeOpen();
                }

                else
                {
                    bIsFirstTimeUseInMachine = false;
                }

                // Compares days since the recorded first run against the stored trial length; the
                // result only sets a flag that the edit, import and export handlers test.
                if (TryVersionHaveExpired())
                {
                    bTryVersionHaveExpired = true;
                }
                else
                {
                    bTryVersionHaveExpired = false;
                }
            }
            else
            {
                bHaveRegestered = true;
            }
        }


        /// <summary>
        /// Fills pictureBoxProperty with the defaults (X range -2..8, Y range -50..300, margins,
        /// colours, fonts, tick counts), creates the two drawing bitmaps at the designer sizes and
        /// loads seven sample points.
        /// </summary>
        public void initialGlobalVar()
        {
            bmptemp = new Bitmap(1, 1);
            gtemp = Graphics.FromImage(bmptemp);
            // Integer division happens before the float cast, so the fraction is lost; see the
            // field comment for a worked value.
            k_pictureboxResize = (float)(this.pb_mainMap.Width / 300);
            formerFormHeight = this.pb_mainMap.Height;
            formerFormWihdth = this.pb_mainMap.Width;

            this.pictureBoxProperty = new pictureBoxProperty();
            this.pictureBoxProperty.strXAxisTitle = "X";
            this.pictureBoxProperty.strYAxisTitle = "Y";
            this.pictureBoxProperty.XAxisTitleMargin = 10;
            this.pictureBoxProperty.YAxisTitleMargin = 20;
            this.pictureBoxProperty.fntXAxisTitle = new Font("宋体", 16);
            this.pictureBoxProperty.fntYAxisTitle = new Font("宋体", 16);
            // Pixel margins between pb_mainMap's edges and the grid box: the grid box is placed at
            // (gridLeft, gridTop) and sized map size minus the left/right and top/bottom margins.
            this.pictureBoxProperty.gridLeft = 100;
            this.pictureBoxProperty.gridRight = 20;
            this.pictureBoxProperty.gridTop = 20;
            this.pictureBoxProperty.gridBottom = 40;
            // Initial visible value range; the grid's left and right edges show gridXValuemin and
            // gridXValuemax, the top edge gridYValuemax and the bottom edge gridYValuemin.
            this.pictureBoxProperty.gridXValuemin = -2;
            this.pictureBoxProperty.gridXValuemax = 8;
            this.pictureBoxProperty.gridYValuemin = -50;
            this.pictureBoxProperty.gridYValuemax = 300;
            this.pictureBoxProperty.tickIntervalX = 40;
            this.pictureBoxProperty.tickIntervalY = 40;
            // Division counts for drawPBAxis and drawPBGrids_Way1; drawPBAxis draws lines only at
            // the first and last of these divisions, which frame the grid, and Form1_Resize skips
            // all work while the X count is 0.
            this.pictureBoxProperty.tickXIntervalNumber = 5;
            this.pictureBoxProperty.tickYIntervalNumber = 5;
            this.pictureBoxProperty.minererTickIntervalX = 8;
            this.pictureBoxProperty.minererTickIntervalY = 8;
            this.pictureBoxProperty.minererTickXIntervalNumber = 25;
            this.pictureBoxProperty.minererTickYIntervalNumber = 25;
            this.pictureBoxProperty.bXTickIsSci = false;
            this.pictureBoxProperty.bYTickIsSci = false;
            // If Log10 of an axis maximum exceeds 8 or is below -8, refreshPB switches that axis
            // to scientific labels; in plain mode the same 8 caps a label's length in characters.
            this.pictureBoxProperty.xTickSciJudge = 8;
            this.pictureBoxProperty.yTickSciJudge = this.pictureBoxProperty.xTickSciJudge;
            this.pictureBoxProperty.xTickZoomJudge = 3;
            this.pictureBoxProperty.yTickZoomJudge = this.pictureBoxProperty.xTickZoomJudge;
            this.pictureBoxProperty.gridColor = Color.Gray;
            this.pictureBoxProperty.minererGridColor = Color.LightGray;

            this.pictureBoxProperty.axisColor = Color.Black;
            this.pictureBoxProperty.bShowMajorGrid = true;
            this.pictureBoxProperty.bShowMinererGrid = true;
            this.pictureBoxProperty.tickxFontsize = 10;
            this.pictureBoxProperty.tickyFontsize = 10;
            this.pictureBoxProperty.tickxSpacing = 2;
            this.pictureBoxProperty.tickySpacing = 2;
            this.pictureBoxProperty.strtickxFontName = "宋体";
            this.pictureBoxProperty.strtickyFontName = this.pictureBoxProperty.strtickxFontName;
            this.pictureBoxProperty.tickXColor = Color.Black;
            this.pictureBoxProperty.tickYColor = this.pictureBoxProperty.tickXColor;
            this.arrPointValue = new ArrayList();

            this.pictureBoxProperty.axisLineThick = 3;
            this.pictureBoxProperty.gridLineThick = 2;
            this.pictureBoxProperty.minererGridLineThick = 1;
            // Pen width for Bezier curve segments; straight and spline curves use axisLineThick
            // instead.
            this.pictureBoxProperty.pointLineThick = 1f / 2;
            this.pictureBoxProperty.pointLineColor = Color.Green;
            // Marker size in pixels; markers are centred on their point by subtracting half this
            // size.
            this.pictureBoxProperty.contrlPointWidth = 12;
            this.pictureBoxProperty.contrlPointHeight = 12;
            this.pictureBoxProperty.contrlPointColor = Color.Green;

            // Factor for wheel zoom: one notch halves (in) or doubles (out) each distance from the
            // cursor value to the range edges.
            this.pictureBoxProperty.kMouseWheelZoom = 2;

            // Way2 tick layout: the first major line sits firstHalfInteral above the range
            // minimum, then one every Interal, InteralNumber + 1 lines in all, and the same for
            // minor lines; ReshapeGridProperty recomputes all of these in every refreshPB.
            this.pictureBoxProperty.Way2_x_firstHalfInteral = 20;
            this.pictureBoxProperty.Way2_x_Interal = 30;
            this.pictureBoxProperty.Way2_x_InteralNumber = 8;
            this.pictureBoxProperty.Way2_x_firstHalfminererInteral = 2;
            this.pictureBoxProperty.Way2_x_minererInteral = 6;
            this.pictureBoxProperty.Way2_x_minererInteralNumber = 32;

            this.pictureBoxProperty.Way2_y_firstHalfInteral = 20;
            this.pictureBoxProperty.Way2_y_Interal = 30;
            this.pictureBoxProperty.Way2_y_InteralNumber = 90;
            this.pictureBoxProperty.Way2_y_firstHalfminererInteral = 2;
            this.pictureBoxProperty.Way2_y_minererInteral = 6;
            this.pictureBoxProperty.Way2_y_minererInteralNumber = 50;


            // The bitmaps start at the designer sizes; refreshPB replaces them with ones sized to
            // the controls on each redraw.
            this.pb_mainMap.Image = new Bitmap(pb_mainMap.Width, pb_mainMap.Height);
            this.gPBMain = Graphics.FromImage(pb_mainMap.Image);
            this.pb_mainGrid.Image = new Bitmap(pb_mainGrid.Width, pb_mainGrid.Height);
            this.gPBGrid = Graphics.FromImage(pb_mainGrid.Image);

            // Seven sample points on y = x cubed for x = 0..6, all inside the default range.
            arrPointValue = new ArrayList();
            pointValue p1 = new pointValue(0, 0);
            pointValue p2 = new pointValue(1, 1);
            pointValue p3 = new pointValue(2, 8);
            pointValue p4 = new pointValue(3, 27);
            pointValue p5 = new pointValue(4, 64);
            pointValue p6 = new pointValue(5, 125);
            pointValue p7 = new pointValue(6, 216);
            arrPointValue.Add(p1);
            arrPointValue.Add(p2);
            arrPointValue.Add(p3);
            arrPointValue.Add(p4);
            arrPointValue.Add(p5);
            arrPointValue.Add(p6);
            arrPointValue.Add(p7);

            arrContrlPoints = new ArrayList();

            // Created up front with blank fields so fm_InsertPoint is never null; the menu
            // handlers dispose it and make a fresh one on each opening.
            fm_InsertPoint = new Form_InsertPoint("", "", "");
            fm_InsertPoint.btnInsert.Click += new EventHandler(InsertPointEvent);
            // Disables point insertion when the list starts empty.
            if (arrPointValue.Count == 0)
            {
                this.mainMenu_insert_insertNewPoint.Enabled = false;
            }

            this.drawlineType = DrawLineType.Line;

            this.bGlobalZoomIsEnabled = false;
            this.bGlobalMoveIsEnabled = true;

        }

        /// <summary>
        /// Computes each point's grid pixel position from its value with the same formula as the
        /// transfer methods; markers are not moved here. Example with range -2..8 over 1000 px: x =
        /// 3 gives (3 + 2) * 1000 / 10 = 500; with Y range -50..300 over 350 px, y = 125 gives (300
        /// - 125) * 350 / 350 = 175, since pixel y grows downward.
        /// </summary>
        public void compuPointsCordinates()
        {
            int len = arrPointValue.Count;
            for (int i = 0; i < len; i++)
            {
                pointValue p = arrPointValue[i] as pointValue;
                p.xInPB = (p.x - this.pictureBoxProperty.gridXValuemin) * this.pb_mainGrid.Width / (pictureBoxProperty.gridXValuemax - pictureBoxProperty.gridXValuemin);
                p.yInPB = (pictureBoxProperty.gridYValuemax - p.y) * this.pb_mainGrid.Height / (this.pictureBoxProperty.gridYValuemax - this.pictureBoxProperty.gridYValuemin);
            }

        }

        /// <summary>
        /// Inverse of transferValueXToCursorInPB: with range -2..8 over 1000 px, pixel 500 gives
        /// 500 * 10 / 1000 - 2 = 3. A zero-width grid box divides by zero in double arithmetic and
        /// yields an infinity rather than an exception.
        /// </summary>
        public double transferCursorInPBToValueX(double xcur)
        {
            return xcur * (this.pictureBoxProperty.gridXValuemax - this.pictureBoxProperty.gridXValuemin) / this.pb_mainGrid.Width + this.pictureBoxProperty.gridXValuemin;

        }

        /// <summary>
        /// Inverse Y mapping: pixel 0 is gridYValuemax and pixel Height is gridYValuemin; with
        /// range -50..300 over 350 px, pixel 175 gives 300 - 175 = 125.
        /// </summary>
        public double transferCursorInPBToValueY(double ycur)
        {
            return this.pictureBoxProperty.gridYValuemax - ycur * (this.pictureBoxProperty.gridYValuemax - this.pictureBoxProperty.gridYValuemin) / this.pb_mainGrid.Height;
        }

        /// <summary>
        /// Value to grid pixel for X; gridXValuemin maps to 0 and gridXValuemax to the grid box
        /// width.
        /// </summary>
        public double transferValueXToCursorInPB(double xvalue)
        {
            return (xvalue - this.pictureBoxProperty.gridXValuemin) * this.pb_mainGrid.Width / (this.pictureBoxProperty.gridXValuemax - this.pictureBoxProperty.gridXValuemin);

        }

        /// <summary>
        /// Value to grid pixel for Y, flipped so larger values sit higher: gridYValuemax maps to 0
        /// and gridYValuemin to the grid box height.
        /// </summary>
        public double transferValueYToCursorInPB(double yvalue)
        {
            return ((this.pictureBoxProperty.gridYValuemax - yvalue) * this.pb_mainGrid.Height) / (this.pictureBoxProperty.gridYValuemax - this.pictureBoxProperty.gridYValuemin);

        }

        /// <summary>
        /// Called after any change of range or grid size: recomputes each point's pixel position
        /// from its value and copies position and value into the marker at the same index. It needs
        /// arrContrlPoints to be at least as long as arrPointValue, and it does not move markers,
        /// so refreshContrlPointLocation must follow.
        /// </summary>
        public void refreshValuePointsAndContrlPoint_refreshxyInPB_fromValues()
        {
            int len = arrPointValue.Count;
            for (int i = 0; i < len; i++)
            {
                pointValue p = arrPointValue[i] as pointValue;
                p.xInPB = transferValueXToCursorInPB(p.x);
                p.yInPB = transferValueYToCursorInPB(p.y);

                MyPointControl tempContrlPoints = arrContrlPoints[i] as MyPointControl;
                tempContrlPoints.xInPB = p.xInPB;
                tempContrlPoints.yInPB = p.yInPB;
                tempContrlPoints.xValue = p.x;
                tempContrlPoints.yValue = p.y;
            }

        }

        /// <summary>
        /// Commits a marker drag: the marker's stored pixel offsets are added to its pixel position
        /// and the point's value is recomputed from the new pixels. Example with range -2..8 over
        /// 1000 px: a marker at 500 moved by +100 lands at 600, so x becomes 600 * 10 / 1000 - 2 =
        /// 4.
        /// </summary>
        public void refreshValuePointsAndContrlPoint_refreshValues_fromxyInPB(int index)
        {
            MyPointControl tempContrlPoints = arrContrlPoints[index] as MyPointControl;
            // A release without movement changes nothing and returns before the registration
            // prompt.
            if (tempContrlPoints.deltaXInForm == 0 && tempContrlPoints.deltaYInForm == 0)
            {
                return;
            }
            // An unregistered copy past its trial shows the modal registration dialog; every way
            // of closing it ends the process, so the edit below only runs when the dialog is not
            // shown.
            if (!bHaveRegestered)
            {
                if (bTryVersionHaveExpired)
                {
                    InformRegester();
                    
                }
            }

            tempContrlPoints.xInPB = tempContrlPoints.xInPB + tempContrlPoints.deltaXInForm;
            tempContrlPoints.yInPB = tempContrlPoints.yInPB + tempContrlPoints.deltaYInForm;
            pointValue p = arrPointValue[index] as pointValue;
            p.xInPB = tempContrlPoints.xInPB;
            p.yInPB = tempContrlPoints.yInPB;
            // Values are rebuilt from pixels so the curve, export and coordinate display reflect
            // where the marker was dropped.
            p.x = transferCursorInPBToValueX(p.xInPB);
            p.y = transferCursorInPBToValueY(p.yInPB);
            tempContrlPoints.xValue = p.x;
            tempContrlPoints.yValue = p.y;


        }

        /// <summary>
        /// Creates markers for every point in list order; it expects arrContrlPoints to be empty,
        /// since each new marker is inserted at its point's index.
        /// </summary>
        public void intialAllContrlPoints_fromValues()
        {
            int len = arrPointValue.Count;
            for (int i = 0; i < len; i++)
            {
                initialOneContrlPoint(i);

            }
        }

        /// <summary>
        /// Builds the marker for arrPointValue[index]: it computes the point's pixel position,
        /// sizes and colours the marker from pictureBoxProperty, centres it on the point inside
        /// pb_mainGrid, wires its mouse and context-menu events to this form, and inserts it into
        /// arrContrlPoints at the same index so both lists stay aligned.
        /// </summary>
        public void initialOneContrlPoint(int index)
        {
            pointValue p = arrPointValue[index] as pointValue;
            p.xInPB = transferValueXToCursorInPB(p.x);
            p.yInPB = transferValueYToCursorInPB(p.y);

            MyPointControl tempContrlPoints = new MyPointControl();
            tempContrlPoints.xInPB = p.xInPB;
            tempContrlPoints.yInPB = p.yInPB;
            tempContrlPoints.xValue = p.x;
            tempContrlPoints.yValue = p.y;
            // Parenting on pb_mainGrid puts the marker in grid-pixel coordinates, the same space
            // as xInPB and yInPB.
            tempContrlPoints.Parent = this.pb_mainGrid;
            tempContrlPoints.BringToFront();
            tempContrlPoints.Width = this.pictureBoxProperty.contrlPointWidth;
            tempContrlPoints.Height = this.pictureBoxProperty.contrlPointHeight;
            tempContrlPoints.BackColor = this.pictureBoxProperty.contrlPointColor;
            // Location is the top-left corner, so half the marker size is subtracted to centre it:
            // pixel (500, 175) with a 12x12 marker gives (494, 169).
            tempContrlPoints.Location = new Point((int)p.xInPB - tempContrlPoints.Width / 2, (int)p.yInPB - tempContrlPoints.Height / 2);
            tempContrlPoints.MouseMove += new MouseEventHandler(refreshXYShowerEvent);
            tempContrlPoints.MouseUp += new MouseEventHandler(ControlPoints_MouseUp);
            // The three context-menu handlers read the point index from the clicked menu item's
            // ToolTipText rather than from this marker's index.
            tempContrlPoints.contextMenu1_deletePoint.Click += new EventHandler(deletePoint_menuClickedEvent);
            tempContrlPoints.contextMenu1_insertBeforeThisPoint.Click += new EventHandler(InsertBeforeThisPointEvent_forReciverMenuClick);
            tempContrlPoints.contextMenu1_insertAfterThisPoint.Click += new EventHandler(InsertAfterThisPointEvent_forReciverMenuClick);
            tempContrlPoints.deltaXInForm = 0;
            tempContrlPoints.deltaYInForm = 0;
            // The marker's own index is what ControlPoints_MouseUp uses to find its point, so
            // inserts and deletes renumber the markers after the changed position.
            tempContrlPoints.index = index;
            arrContrlPoints.Insert(index, tempContrlPoints);


        }

        /// <summary>
        /// Moves every marker to the pixel position already stored in its point; the int casts
        /// truncate, so a marker can sit up to one pixel off the curve.
        /// </summary>
        public void refreshContrlPointLocation()
        {
            int len = arrPointValue.Count;
            for (int i = 0; i < len; i++)
            {
                pointValue p = arrPointValue[i] as pointValue;
                MyPointControl tempContrlPoints = arrContrlPoints[i] as MyPointControl;
                tempContrlPoints.Location = new Point((int)p.xInPB - tempContrlPoints.Width / 2, (int)p.yInPB - tempContrlPoints.Height / 2);
            }

        }

        /// <summary>
        /// Marker release: the drag is committed to the values first so that refreshPB, which
        /// recomputes pixels from values, draws the curve through the new position.
        /// </summary>
        private void ControlPoints_MouseUp(object sender, MouseEventArgs e)
        {
            MyPointControl sourceControl = sender as MyPointControl;
            refreshValuePointsAndContrlPoint_refreshValues_fromxyInPB(sourceControl.index);
            refreshPB();
        }

        /// <summary>
        /// Reapplies colour and size from pictureBoxProperty to every marker and repaints it;
        /// called after a resize so setting changes reach existing markers.
        /// </summary>
        public void refreshContrlPointColorAndSize()
        {
            int len = arrPointValue.Count;
            for (int i = 0; i < len; i++)
            {
                MyPointControl tempContrlPoints = arrContrlPoints[i] as MyPointControl;
                tempContrlPoints.BackColor = this.pictureBoxProperty.contrlPointColor;
                tempContrlPoints.Width = this.pictureBoxProperty.contrlPointWidth;
                tempContrlPoints.Height = this.pictureBoxProperty.contrlPointHeight;
                tempContrlPoints.Refresh();
            }
        }


        /// <summary>
        /// Context-menu delete: runs the same trial gate as other edits, then removes the point
        /// whose index the menu item carries in its ToolTipText.
        /// </summary>
        public void deletePoint_menuClickedEvent(object sender, EventArgs e)
        {
            if (!bHaveRegestered)
            {
                if (bTryVersionHaveExpired)
                {
                    InformRegester();

                }
            }
            ToolStripMenuItem contrlMenu = sender as ToolStripMenuItem;
            int index = Convert.ToInt32(contrlMenu.ToolTipText);
            deletePoint_refreshValue(index);
        }

        /// <summary>
        /// Removes the marker and the point at the same index so the parallel lists stay aligned,
        /// disposes the marker so it leaves pb_mainGrid, redraws, and renumbers the markers that
        /// moved down one place.
        /// </summary>
        public void deletePoint_refreshValue(int index)
        {
            MyPointControl tmpContrlPoints = arrContrlPoints[index] as MyPointControl;
            arrContrlPoints.RemoveAt(index);
            tmpContrlPoints.Dispose();
            arrPointValue.RemoveAt(index);

            this.refreshPB();
            if (index == arrContrlPoints.Count + 1)
            {
            }
            else
            {
                // Renumbering starts at the removed index; when the last point was removed the
                // loop runs zero times.
                for (int i = index; i < arrContrlPoints.Count; i++)
                {
                    MyPointControl tmpControlPoints = arrContrlPoints[i] as MyPointControl;
                    tmpControlPoints.index = i;
                }
            }
        }

        /// <summary>
        /// Opens the insert dialog with blank fields; Owner = this keeps the dialog above the main
        /// window, and its Insert button is wired to InsertPointEvent.
        /// </summary>
        private void mainMenu_insert_insertNewPoint_Click(object sender, EventArgs e)
        {
            if (fm_InsertPoint != null)
            {
                fm_InsertPoint.Dispose();
            }
            fm_InsertPoint = new Form_InsertPoint("", "", "");
            fm_InsertPoint.btnInsert.Click += new EventHandler(InsertPointEvent);
            fm_InsertPoint.BringToFront();
            fm_InsertPoint.Owner = this;
            fm_InsertPoint.Show();
        }

        /// <summary>
        /// Reads the dialog's position, X and Y, clamps the position into range and inserts. The
        /// position typed is 1-based and is converted to a 0-based index; with 7 points, 100
        /// becomes 99 and is clamped to 7 (append), and 0 becomes -1 and is clamped to 0.
        /// </summary>
        private void InsertPointEvent(object sender, EventArgs e)
        {
            if (!bHaveRegestered)
            {
                if (bTryVersionHaveExpired)
                {
                    InformRegester();

                }
            }
            int insertIndex = 0;
            double insertXValue = 0;
            double insertYValue = 0;
            try
            {
                // Convert uses the current culture, so decimal separators follow the system
                // settings; any non-numeric field shows the message below and nothing is inserted.
                insertIndex = Convert.ToInt32(fm_InsertPoint.tb_index.Text) - 1;
                insertXValue = Convert.ToDouble(fm_InsertPoint.tb_x.Text);
                insertYValue = Convert.ToDouble(fm_InsertPoint.tb_y.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("输入非数字，请重新输入！");
                return;
            }
            if (insertIndex > arrContrlPoints.Count)
            {
                insertIndex = arrContrlPoints.Count;
            }
            if (insertIndex < 0)
            {
                insertIndex = 0;
            }
            insertPoint_ZongLing(insertIndex, insertXValue, insertYValue);
        }

        /// <summary>
        /// Pre-fills the insert dialog with this point's 1-based position and its coordinates, so
        /// pressing Insert puts a new point just before it; a marker at index 2 pre-fills "3",
        /// which InsertPointEvent turns back into index 2 and the old point shifts to 3.
        /// </summary>
        private void InsertBeforeThisPointEvent_forReciverMenuClick(object sender, EventArgs e)
        {

            ToolStripMenuItem contrlMenu = sender as ToolStripMenuItem;
            int index = Convert.ToInt32(contrlMenu.ToolTipText);
            MyPointControl tmpContrlPoints = arrContrlPoints[index] as MyPointControl;

            if (fm_InsertPoint != null)
            {
                fm_InsertPoint.Dispose();
            }
            fm_InsertPoint = new Form_InsertPoint((tmpContrlPoints.index + 1).ToString(), tmpContrlPoints.xValue.ToString(), tmpContrlPoints.yValue.ToString());
            fm_InsertPoint.btnInsert.Click += new EventHandler(InsertPointEvent);
            fm_InsertPoint.BringToFront();
            fm_InsertPoint.Owner = this;
            fm_InsertPoint.Show();

        }

        /// <summary>
        /// Same as inserting before, but the position is index + 2, so the 0-based insert index is
        /// index + 1, just after this point.
        /// </summary>
        private void InsertAfterThisPointEvent_forReciverMenuClick(object sender, EventArgs e)
        {
            ToolStripMenuItem contrlMenu = sender as ToolStripMenuItem;
            int index = Convert.ToInt32(contrlMenu.ToolTipText);
            MyPointControl tmpContrlPoints = arrContrlPoints[index] as MyPointControl;
            if (fm_InsertPoint != null)
            {
                fm_InsertPoint.Dispose();
            }
            fm_InsertPoint = new Form_InsertPoint((tmpContrlPoints.index + 2).ToString(), tmpContrlPoints.xValue.ToString(), tmpContrlPoints.yValue.ToString());
            fm_InsertPoint.btnInsert.Click += new EventHandler(InsertPointEvent);
            fm_InsertPoint.BringToFront();
            fm_InsertPoint.Owner = this;
            fm_InsertPoint.Show();

        }

        /// <summary>
        /// Inserts, redraws, then repositions every marker from the pixel positions refreshPB just
        /// recomputed.
        /// </summary>
        public void insertPoint_ZongLing(int newIndex, double xVlaue, double yValue)
        {
            insertOnePoint_RefreshValueAndContrlPoints(newIndex, xVlaue, yValue);
            refreshPB();
            refreshContrlPointLocation();
        }

        /// <summary>
        /// Inserts the point and its marker at the same index, then renumbers markers from that
        /// index on, because every later marker shifted one place.
        /// </summary>
        public void insertOnePoint_RefreshValueAndContrlPoints(int newIndex, double xVlaue, double yValue)
        {
            pointValue p = new pointValue(xVlaue, yValue);
            p.xInPB = this.transferValueXToCursorInPB(xVlaue);
            p.yInPB = this.transferValueYToCursorInPB(yValue);
            arrPointValue.Insert(newIndex, p);

            // initialOneContrlPoint recomputes the pixels from the values it finds in the list, so
            // the new point must be inserted before this call.
            initialOneContrlPoint(newIndex);

            for (int i = newIndex; i < arrContrlPoints.Count; i++)
            {
                MyPointControl tmpControlPoints = arrContrlPoints[i] as MyPointControl;
                tmpControlPoints.index = i;
            }
        }

        /// <summary>
        /// Disposes every marker, removing it from pb_mainGrid, then replaces both lists with new
        /// empty ones; the redraw then shows an empty grid, and a later insert is clamped to index
        /// 0.
        /// </summary>
        private void mainMenu_insert_clearAllPoint_Click(object sender, EventArgs e)
        {
            int len = this.arrContrlPoints.Count;

            for (int i = 0; i < len; i++)
            {
                MyPointControl contrlPoint = arrContrlPoints[i] as MyPointControl;
                contrlPoint.Dispose();
            }
            arrPointValue = new ArrayList();
            arrContrlPoints = new ArrayList();

            refreshPB();
        }

        /// <summary>
        /// Opens the axis settings dialog on the current pictureBoxProperty, centred on screen; its
        /// OK button is wired to the handler below.
        /// </summary>
        private void mainMenu_setting_setting1_Click(object sender, EventArgs e)
        {
            if (fmAxisSettingVar != null)
            {
                fmAxisSettingVar.Dispose();
            }
            fmAxisSettingVar = new fmAxisSetting(pictureBoxProperty);
            fmAxisSettingVar.btnOK.Click += new EventHandler(mainMenu_setting_setting1_btnOK_Click);
            fmAxisSettingVar.BringToFront();
            fmAxisSettingVar.Owner = this;
            fmAxisSettingVar.StartPosition = FormStartPosition.CenterScreen;
            fmAxisSettingVar.Show();


        }

        /// <summary>
        /// Adopts the dialog's property object, then redraws first so the grid box has its new size
        /// before point pixels and markers are recomputed from values.
        /// </summary>
        private void mainMenu_setting_setting1_btnOK_Click(object sender, EventArgs e)
        {
            this.pictureBoxProperty = fmAxisSettingVar.pictureBoxPropertyhere;
            refreshPB();

            refreshValuePointsAndContrlPoint_refreshxyInPB_fromValues();
            refreshContrlPointLocation();

            fmAxisSettingVar.Close();
        }

        /// <summary>
        /// First drawing at startup: draws into the bitmaps made by initialGlobalVar without
        /// recomputing the tick layout or recreating bitmaps; any exception is swallowed and leaves
        /// a partial picture.
        /// </summary>
        public void initialPB()
        {
            try
            {
                this.drawPBGrids_Way2();
                this.drawPBAxis();
                this.drawPBTitle();
                this.compuPointsCordinates();
                this.drawPointLines();
            }
            catch (Exception ep)
            {
            }
        }

        /// <summary>
        /// Full redraw: recomputes the tick layout for the current range, chooses plain or
        /// scientific labels, replaces both bitmaps with fresh ones at the controls' sizes, then
        /// draws grid, frame, titles and curve in that order so later layers sit on top. Any
        /// exception is swallowed, leaving whatever was drawn so far.
        /// </summary>
        public void refreshPB()
        {
            try
            {
                // Runs before anything is replaced; for a zero or negative range the interval
                // maths ends in a failed integer conversion, so the throw skips the whole redraw
                // and the old images stay.
                this.ReshapeGridProperty();
                // Example: an X maximum of 1e9 gives Log10 9, above the default limit of 8, so X
                // labels switch to scientific form; a maximum of 0 gives negative infinity, which
                // is below -8 and also switches.
                double xtickMaxLog10 = Math.Log10(this.pictureBoxProperty.gridXValuemax);
                double ytickMaxLog10 = Math.Log10(this.pictureBoxProperty.gridYValuemax);
                if (xtickMaxLog10 > pictureBoxProperty.xTickSciJudge || xtickMaxLog10 < -pictureBoxProperty.xTickSciJudge)
                {
                    this.pictureBoxProperty.bXTickIsSci = true;
                }
                else
                {
                    pictureBoxProperty.bXTickIsSci = false;
                }

                if (ytickMaxLog10 > pictureBoxProperty.yTickSciJudge || ytickMaxLog10 < -pictureBoxProperty.yTickSciJudge)
                {
                    this.pictureBoxProperty.bYTickIsSci = true;
                }
                else
                {
                    pictureBoxProperty.bYTickIsSci = false;
                }


                // A minimized form reports zero size; Bitmap cannot be created with a zero
                // dimension, so the redraw is skipped entirely.
                if (this.pb_mainMap.Height == 0 || this.pb_mainMap.Width == 0)
                {
                    return;
                }
                // Old images and Graphics are disposed before replacement so GDI resources are
                // freed on each redraw.
                if (this.pb_mainMap.Image != null)
                {
                    this.pb_mainMap.Image.Dispose();
                }
                pb_mainMap.Image = new Bitmap(pb_mainMap.Width, pb_mainMap.Height);

                if (this.gPBMain != null)
                {
                    this.gPBMain.Dispose();
                }
                gPBMain = Graphics.FromImage(pb_mainMap.Image);
                if (this.pb_mainGrid.Image != null)
                {
                    this.pb_mainGrid.Image.Dispose();
                }
                // The grid box can be zero-sized when the margins exceed the map, so a 1x1 bitmap
                // stands in to keep Bitmap construction from throwing.
                if (pb_mainGrid.Width == 0 || pb_mainGrid.Height == 0)
                {
                    pb_mainGrid.Image = new Bitmap(1, 1);
                }
                else
                {
                    pb_mainGrid.Image = new Bitmap(pb_mainGrid.Width, pb_mainGrid.Height);
                }

                if (this.gPBGrid != null)
                {
                    this.gPBGrid.Dispose();
                }
                gPBGrid = Graphics.FromImage(pb_mainGrid.Image);

                this.drawPBGrids_Way2();
                this.drawPBAxis();
                this.drawPBTitle();

                // Point pixels are recomputed only after drawPBGrids_Way2 has resized the grid
                // box, because the mapping uses the grid box size.
                this.compuPointsCordinates();
                this.drawPointLines();

            }
            catch (Exception ep)
            {

            }



        }

        /// <summary>
        /// Sizes the grid box from the map and draws the frame: only divisions 0 and
        /// tickXIntervalNumber (the left and right edges) and 0 and tickYIntervalNumber (top and
        /// bottom) are drawn, each twice, once on the grid bitmap and once on the map shifted by
        /// gridLeft and gridTop, so the frame shows where the grid bitmap clips the pen at its
        /// edges.
        /// </summary>
        public void drawPBAxis()
        {
            try
            {
                pb_mainGrid.Left = (int)pictureBoxProperty.gridLeft;
                pb_mainGrid.Top = (int)pictureBoxProperty.gridTop;
                pb_mainGrid.Width = (int)(pb_mainMap.Width - pictureBoxProperty.gridLeft - pictureBoxProperty.gridRight);
                pb_mainGrid.Height = (int)(pb_mainMap.Height - pictureBoxProperty.gridTop - pictureBoxProperty.gridBottom);

                Pen penAxis = new Pen(this.pictureBoxProperty.axisColor, pictureBoxProperty.axisLineThick);//坐标轴长的颜色及线宽

                // Integer division places division i at Width * i / n; a tick count of 0 throws
                // DivideByZeroException, which the empty catch absorbs.
                for (int i = 0; i <= this.pictureBoxProperty.tickXIntervalNumber; i++)
                {
                    int x1 = pb_mainGrid.Width * i / this.pictureBoxProperty.tickXIntervalNumber;
                    int y1 = 0;
                    int x2 = x1;
                    int y2 = pb_mainGrid.Height;
                    // Vertical edges are lengthened to cover the corners: with axisLineThick 3,
                    // the top end moves up Convert.ToInt16(1.0) = 1 px and the bottom end down
                    // Convert.ToInt16(1.5) = 2 px, since Convert rounds halves to even.
                    y1 -= Convert.ToInt16(pictureBoxProperty.axisLineThick / 3f);
                    y2 += Convert.ToInt16(pictureBoxProperty.axisLineThick / 2f);

                    if (i == 0 || i == this.pictureBoxProperty.tickXIntervalNumber)
                    {
                        gPBGrid.DrawLine(penAxis, x1, y1, x2, y2);
                        gPBMain.DrawLine(penAxis, (float)(x1 + this.pictureBoxProperty.gridLeft), (float)(y1 + this.pictureBoxProperty.gridTop), (float)(x2 + this.pictureBoxProperty.gridLeft), (float)(y2 + this.pictureBoxProperty.gridTop));
                    }
                    else
                    {
                    }
                }

                for (int i = 0; i <= this.pictureBoxProperty.tickYIntervalNumber; i++)
                {
                    int y1 = pb_mainGrid.Height * i / this.pictureBoxProperty.tickYIntervalNumber;
                    int x1 = 0;

                    int y2 = y1;
                    int x2 = pb_mainGrid.Width;

                    if (i == 0 || i == this.pictureBoxProperty.tickYIntervalNumber)
                    {
                        gPBGrid.DrawLine(penAxis, x1, y1, x2, y2);
                        gPBMain.DrawLine(penAxis, (float)(x1 + this.pictureBoxProperty.gridLeft), (float)(y1 + this.pictureBoxProperty.gridTop), (float)(x2 + this.pictureBoxProperty.gridLeft), (float)(y2 + this.pictureBoxProperty.gridTop));
                    }
                    else
                    {

                    }
                }
            }
            catch
            {

            }


        }

        /// <summary>
        /// Draws the X title below the grid and the Y title left of it on the map bitmap, measured
        /// with gtemp. X: gridLeft/2 + mapWidth/2 - textWidth/2, with integer halves of the map
        /// width; for gridLeft 100, width 1196 and a 20 px title, x = 50 + 598 - 10 = 638, and y
        /// sits XAxisTitleMargin below the grid's bottom edge.
        /// </summary>
        public void drawPBTitle()
        {
            try
            {
                SizeF sf1 = gtemp.MeasureString(this.pictureBoxProperty.strXAxisTitle, this.pictureBoxProperty.fntXAxisTitle);
                float x = (float)(this.pictureBoxProperty.gridLeft / 2 + pb_mainMap.Width / 2 - sf1.Width / 2);
                float y = (float)(pb_mainMap.Height - this.pictureBoxProperty.gridBottom + this.pictureBoxProperty.XAxisTitleMargin);
                gPBMain.DrawString(this.pictureBoxProperty.strXAxisTitle, this.pictureBoxProperty.fntXAxisTitle, new SolidBrush(this.pictureBoxProperty.axisColor), x, y);

                SizeF sf2 = gtemp.MeasureString(this.pictureBoxProperty.strYAxisTitle, this.pictureBoxProperty.fntYAxisTitle);
                // The Y title margin is subtracted twice: with gridLeft 100 and margin 20 the
                // title is centred at x = 60, and vertically at half the map height minus half the
                // bottom margin.
                float x2 = (float)(this.pictureBoxProperty.gridLeft - this.pictureBoxProperty.YAxisTitleMargin - sf2.Width / 2 - this.pictureBoxProperty.YAxisTitleMargin);
                float y2 = (float)(pb_mainMap.Height / 2 - this.pictureBoxProperty.gridBottom / 2 - sf2.Height / 2);
                gPBMain.DrawString(this.pictureBoxProperty.strYAxisTitle, this.pictureBoxProperty.fntYAxisTitle, new SolidBrush(this.pictureBoxProperty.axisColor), x2, y2);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Older grid layout that splits the grid box into fixed counts of equal divisions
        /// regardless of the values, drawing only interior lines and labelling every major division
        /// including both edges; refreshPB and initialPB use drawPBGrids_Way2 instead.
        /// </summary>
        public void drawPBGrids_Way1()
        {
            try
            {
                pb_mainGrid.Left = (int)this.pictureBoxProperty.gridLeft;
                pb_mainGrid.Top = (int)this.pictureBoxProperty.gridTop;
                pb_mainGrid.Width = (int)(pb_mainMap.Width - pictureBoxProperty.gridLeft - pictureBoxProperty.gridRight);
                pb_mainGrid.Height = (int)(pb_mainMap.Height - pictureBoxProperty.gridTop - pictureBoxProperty.gridBottom);




                Pen pen = new Pen(this.pictureBoxProperty.gridColor, pictureBoxProperty.gridLineThick); // 普通网格线的颜色及线宽
                Pen penMinorGrid = new Pen(this.pictureBoxProperty.minererGridColor, pictureBoxProperty.minererGridLineThick);

                #region minerTickGrid 
                for (int i = 0; i <= this.pictureBoxProperty.minererTickXIntervalNumber; i++)
                {
                    int x1 = pb_mainGrid.Width * i / this.pictureBoxProperty.minererTickXIntervalNumber;
                    int y1 = 0;
                    int x2 = x1;
                    int y2 = pb_mainGrid.Height;

                    // Edge lines are skipped because drawPBAxis draws the frame there.
                    if (i == 0 || i == this.pictureBoxProperty.minererTickXIntervalNumber)
                    {

                    }
                    else
                    {
                        gPBGrid.DrawLine(penMinorGrid, x1, y1, x2, y2);
                    }
                }

                for (int i = 0; i <= this.pictureBoxProperty.minererTickYIntervalNumber; i++)
                {
                    int y1 = pb_mainGrid.Height * i / this.pictureBoxProperty.minererTickYIntervalNumber;
                    int x1 = 0;
                    int y2 = y1;
                    int x2 = pb_mainGrid.Width;

                    if (i == 0 || i == this.pictureBoxProperty.minererTickYIntervalNumber)
                    {

                    }
                    else
                    {
                        gPBGrid.DrawLine(penMinorGrid, x1, y1, x2, y2);

                    }
                }
                #endregion
                for (int i = 0; i <= this.pictureBoxProperty.tickXIntervalNumber; i++)
                {
                    int x1 = pb_mainGrid.Width * i / this.pictureBoxProperty.tickXIntervalNumber;
                    int y1 = 0;
                    int x2 = x1;
                    int y2 = pb_mainGrid.Height;

                    if (i == 0 || i == this.pictureBoxProperty.tickXIntervalNumber)
                    {

                    }
                    else
                    {
                        gPBGrid.DrawLine(pen, x1, y1, x2, y2);
                    }
                    //标画分割标签
                    //draw tick text  
                    double nxValueInterval = (pictureBoxProperty.gridXValuemax - pictureBoxProperty.gridXValuemin) / this.pictureBoxProperty.tickXIntervalNumber;
                    // Label value for division i: with range -2..8 and 5 divisions the step is 2,
                    // so labels read -2, 0, 2, 4, 6, 8.
                    double xvalue = pictureBoxProperty.gridXValuemin + i * nxValueInterval;
                    Font xfnt = new Font(pictureBoxProperty.strtickxFontName, (float)pictureBoxProperty.tickxFontsize);

                    string sxNum;
                    // Scientific labels split the value into mantissa and exponent: 2.5e9 has
                    // Log10 9.39, exponent 9, mantissa 2.5, giving "2.5E9". Zero is shown as "0"
                    // because its Log10 is negative infinity.
                    if (pictureBoxProperty.bXTickIsSci && xvalue != 0)
                    {
                        double dlog10x = Math.Log10(xvalue);
                        int nDelta = (int)Math.Floor(dlog10x);
                        double dTemp = xvalue / Math.Pow(10, nDelta);

                        // The mantissa string keeps 3 characters (such as "2.5"); when the
                        // exponent's magnitude exceeds 8, Min(5, |exponent| - 4) always gives 5
                        // characters.
                        int nPreNumber = 3;
                        if (Math.Abs(nDelta) > 8)
                        {
                            nPreNumber = Math.Min(5, Math.Abs(nDelta) - 4);
                        }

                        string sTemp = dTemp.ToString().Substring(0, Math.Min(dTemp.ToString().Length, nPreNumber));

                        sxNum = sTemp + "E" + nDelta.ToString();

                    }
                    else if (xvalue == 0)
                    {
                        sxNum = "0";
                    }
                    else
                    {
                        // Plain labels are the value's default string cut to xTickSciJudge
                        // characters: 1.23456789 becomes "1.234567"; the separator follows the
                        // current culture.
                        sxNum = xvalue.ToString().Substring(0, Math.Min(xvalue.ToString().Length, this.pictureBoxProperty.xTickSciJudge));
                    }
                    SizeF sfxNum = gtemp.MeasureString(sxNum, xfnt);
                    // X labels are centred under their line and placed tickxSpacing below the
                    // grid, both shifted into map coordinates by the grid margins.
                    float x = (float)(x1 - sfxNum.Width / 2 + this.pictureBoxProperty.gridLeft);
                    float y = (float)(y2 + this.pictureBoxProperty.tickxSpacing + this.pictureBoxProperty.gridTop);
                    gPBMain.DrawString(sxNum, xfnt, new SolidBrush(this.pictureBoxProperty.tickXColor), x, y);
                }

                for (int i = 0; i <= this.pictureBoxProperty.tickYIntervalNumber; i++)
                {
                    int y1 = pb_mainGrid.Height * i / this.pictureBoxProperty.tickYIntervalNumber;
                    int x1 = 0;
                    int y2 = y1;
                    int x2 = pb_mainGrid.Width;

                    if (i == 0 || i == this.pictureBoxProperty.tickYIntervalNumber)
                    {

                    }
                    else
                    {
                        gPBGrid.DrawLine(pen, x1, y1, x2, y2);
                    }
                    double nyValueInterval = (pictureBoxProperty.gridYValuemax - pictureBoxProperty.gridYValuemin) / this.pictureBoxProperty.tickYIntervalNumber;
                    double yvalue = pictureBoxProperty.gridYValuemax - i * nyValueInterval;
                    Font yfnt = new Font(pictureBoxProperty.strtickyFontName, (float)pictureBoxProperty.tickyFontsize);

                    string sxNum;
                    if (pictureBoxProperty.bYTickIsSci && yvalue != 0)
                    {
                        double dlog10y = Math.Log10(yvalue);
                        int nDelta = (int)Math.Floor(dlog10y);
                        double dTemp = yvalue / Math.Pow(10, nDelta);

                        int nPreNumber = 3;
                        if (Math.Abs(nDelta) > 8)
                        {
                            nPreNumber = Math.Min(5, Math.Abs(nDelta) - 4);

                        }

                        string sTemp = dTemp.ToString().Substring(0, Math.Min(dTemp.ToString().Length, nPreNumber));

                        sxNum = sTemp + "E" + nDelta.ToString();

                    }
                    else if (yvalue == 0)
                    {
                        sxNum = "0";
                    }
                    else
                    {
                        sxNum = yvalue.ToString().Substring(0, Math.Min(yvalue.ToString().Length, this.pictureBoxProperty.yTickSciJudge));
                    }
                    SizeF sfxNum = gtemp.MeasureString(sxNum, yfnt);
                    // Y labels are right-aligned tickySpacing left of the grid and vertically
                    // centred on their line.
                    float x = (float)(x1 - sfxNum.Width - this.pictureBoxProperty.tickySpacing + this.pictureBoxProperty.gridLeft);
                    float y = (float)(y1 - sfxNum.Height / 2 + this.pictureBoxProperty.gridTop);
                    gPBMain.DrawString(sxNum, yfnt, new SolidBrush(this.pictureBoxProperty.tickYColor), x, y);
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Grid used by the redraw: lines sit at round data values produced by
        /// compuMoveAxisInterPara rather than at equal divisions, so they follow the range on zoom
        /// and pan. Each loop starts at the range minimum plus the first offset and steps by the
        /// interval, including both ends; minor lines are drawn first so major lines cover them,
        /// and labels are drawn for every major line even when bShowMajorGrid is off.
        /// </summary>
        public void drawPBGrids_Way2()
        {
            try
            {
                pb_mainGrid.Left = (int)pictureBoxProperty.gridLeft;
                pb_mainGrid.Top = (int)pictureBoxProperty.gridTop;
                pb_mainGrid.Width = (int)(pb_mainMap.Width - pictureBoxProperty.gridLeft - pictureBoxProperty.gridRight);
                pb_mainGrid.Height = (int)(pb_mainMap.Height - pictureBoxProperty.gridTop - pictureBoxProperty.gridBottom);

                Pen penMajorGrid = new Pen(this.pictureBoxProperty.gridColor, pictureBoxProperty.gridLineThick);
                Pen penMinorGrid = new Pen(this.pictureBoxProperty.minererGridColor, pictureBoxProperty.minererGridLineThick); // 普通网格线的颜色及线宽

                #region minerTickGrid 
                for (int i = 0; i <= this.pictureBoxProperty.Way2_x_minererInteralNumber; i++)
                {
                    // Example with range -2..8: the first minor offset is 0 and the minor interval
                    // 0.5, so lines fall at -2, -1.5, ..., 8.
                    double value = this.pictureBoxProperty.gridXValuemin + this.pictureBoxProperty.Way2_x_firstHalfminererInteral + i * this.pictureBoxProperty.Way2_x_minererInteral;
                    int x1 = (int)this.transferValueXToCursorInPB(value);
                    int y1 = 0;
                    int x2 = x1;
                    int y2 = pb_mainGrid.Height;

                    if (this.pictureBoxProperty.bShowMinererGrid)
                    {
                        gPBGrid.DrawLine(penMinorGrid, x1, y1, x2, y2);
                    }
                }

                for (int i = 0; i <= this.pictureBoxProperty.Way2_y_minererInteralNumber; i++)
                {
                    double value = this.pictureBoxProperty.gridYValuemin + this.pictureBoxProperty.Way2_y_firstHalfminererInteral + i * this.pictureBoxProperty.Way2_y_minererInteral;
                    int y1 = (int)this.transferValueYToCursorInPB(value);
                    int x1 = 0;

                    int y2 = y1;
                    int x2 = pb_mainGrid.Width;

                    if (this.pictureBoxProperty.bShowMinererGrid)
                    {
                        gPBGrid.DrawLine(penMinorGrid, x1, y1, x2, y2);

                    }
                }
                #endregion
                for (int i = 0; i <= this.pictureBoxProperty.Way2_x_InteralNumber; i++)
                {
                    // Same example: the major interval is 2 with offset 0, so labelled lines fall
                    // at -2, 0, 2, 4, 6, 8, six lines for an interval count of 5.
                    double xvalue = this.pictureBoxProperty.gridXValuemin + this.pictureBoxProperty.Way2_x_firstHalfInteral + i * this.pictureBoxProperty.Way2_x_Interal;
                    int x1 = (int)this.transferValueXToCursorInPB(xvalue);
                    int y1 = 0;
                    int x2 = x1;
                    int y2 = pb_mainGrid.Height;

                    if (this.pictureBoxProperty.bShowMajorGrid)
                    {
                        gPBGrid.DrawLine(penMajorGrid, x1, y1, x2, y2);
                    }
                    //标画分割标签
                    //draw tick text  
                    Font xfnt = new Font(pictureBoxProperty.strtickxFontName, (float)pictureBoxProperty.tickxFontsize);

                    string sxNum;
                    // Label formatting matches drawPBGrids_Way1: mantissa and exponent in
                    // scientific mode, "0" for zero, otherwise the default string cut to the judge
                    // length.
                    if (pictureBoxProperty.bXTickIsSci && xvalue != 0)
                    {
                        double dlog10x = Math.Log10(xvalue);
                        int nDelta = (int)Math.Floor(dlog10x);
                        double dTemp = xvalue / Math.Pow(10, nDelta);

                        int nPreNumber = 3;
                        if (Math.Abs(nDelta) > 8)
                        {
                            nPreNumber = Math.Min(5, Math.Abs(nDelta) - 4);
                        }

                        string sTemp = dTemp.ToString().Substring(0, Math.Min(dTemp.ToString().Length, nPreNumber));

                        sxNum = sTemp + "E" + nDelta.ToString();

                    }
                    else if (xvalue == 0)
                    {
                        sxNum = "0";
                    }
                    else
                    {
                        sxNum = xvalue.ToString().Substring(0, Math.Min(xvalue.ToString().Length, this.pictureBoxProperty.xTickSciJudge));
                    }
                    SizeF sfxNum = gtemp.MeasureString(sxNum, xfnt);
                    float x = (float)(x1 - sfxNum.Width / 2 + this.pictureBoxProperty.gridLeft);
                    float y = (float)(y2 + this.pictureBoxProperty.tickxSpacing + this.pictureBoxProperty.gridTop);
                    gPBMain.DrawString(sxNum, xfnt, new SolidBrush(this.pictureBoxProperty.tickXColor), x, y);
                }

                for (int i = 0; i <= this.pictureBoxProperty.Way2_y_InteralNumber; i++)
                {
                    // Y lines are stepped upward from gridYValuemin; transferValueYToCursorInPB
                    // flips them so larger values sit higher.
                    double yvalue = this.pictureBoxProperty.gridYValuemin + this.pictureBoxProperty.Way2_y_firstHalfInteral + i * this.pictureBoxProperty.Way2_y_Interal;
                    int y1 = (int)this.transferValueYToCursorInPB(yvalue);
                    int x1 = 0;

                    int y2 = y1;
                    int x2 = pb_mainGrid.Width;

                    if (this.pictureBoxProperty.bShowMajorGrid)
                    {
                        gPBGrid.DrawLine(penMajorGrid, x1, y1, x2, y2);
                    }
                    Font yfnt = new Font(pictureBoxProperty.strtickyFontName, (float)pictureBoxProperty.tickyFontsize);

                    string sxNum;
                    if (pictureBoxProperty.bYTickIsSci && yvalue != 0)
                    {
                        double dlog10y = Math.Log10(yvalue);
                        int nDelta = (int)Math.Floor(dlog10y);
                        double dTemp = yvalue / Math.Pow(10, nDelta);

                        int nPreNumber = 3;
                        if (Math.Abs(nDelta) > 8)
                        {
                            nPreNumber = Math.Min(5, Math.Abs(nDelta) - 4);

                        }

                        string sTemp = dTemp.ToString().Substring(0, Math.Min(dTemp.ToString().Length, nPreNumber));

                        sxNum = sTemp + "E" + nDelta.ToString();

                    }
                    else if (yvalue == 0)
                    {
                        sxNum = "0";
                    }
                    else
                    {
                        sxNum = yvalue.ToString().Substring(0, Math.Min(yvalue.ToString().Length, this.pictureBoxProperty.yTickSciJudge));
                    }
                    SizeF sfxNum = gtemp.MeasureString(sxNum, yfnt);
                    float x = (float)(x1 - sfxNum.Width - this.pictureBoxProperty.tickySpacing + this.pictureBoxProperty.gridLeft);
                    float y = (float)(y1 - sfxNum.Height / 2 + this.pictureBoxProperty.gridTop);
                    gPBMain.DrawString(sxNum, yfnt, new SolidBrush(this.pictureBoxProperty.tickYColor), x, y);
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Draws the curve through the points' current pixel positions on the grid bitmap, in the
        /// style drawlineType selects; with fewer than two points the loops draw nothing, and any
        /// exception is swallowed.
        /// </summary>
        public void drawPointLines()
        {
            try
            {
                switch (drawlineType)
                {
                    case DrawLineType.Line:
                        int len = arrPointValue.Count;
                        // Straight-line mode draws consecutive points joined in list order, not
                        // sorted by x, using the axis line width.
                        Pen oPen = new Pen(this.pictureBoxProperty.pointLineColor, this.pictureBoxProperty.axisLineThick);

                        for (int i = 0; i < len - 1; i++)
                        {
                            pointValue p1 = arrPointValue[i] as pointValue;
                            pointValue p2 = arrPointValue[i + 1] as pointValue;
                            gPBGrid.DrawLine(oPen, (float)p1.xInPB, (float)p1.yInPB, (float)p2.xInPB, (float)p2.yInPB);
                        }
                        break;
                    // Bezier mode passes the point pixels to Bezier.draw_bezier_curves with step
                    // 0.001 and draws the returned points as a polyline with the thin
                    // pointLineThick pen, then overlays dashed grey segments between the original
                    // points so the control polygon stays visible.
                    case DrawLineType.Bezier:
                        List<PointF> arrDrawBezier = new List<PointF>();
                        int count = arrPointValue.Count;
                        for (int i = 0; i < count; i++)
                        {
                            pointValue p = arrPointValue[i] as pointValue;
                            arrDrawBezier.Add(new PointF((float)p.xInPB, (float)p.yInPB));
                        }

                        PointF[] arr = arrDrawBezier.ToArray();

                        PointF[] arrInsert = Bezier.draw_bezier_curves(arr, arr.Length, 0.001f);

                        //画插值线
                        for (int i = 0; i < arrInsert.Length - 1; i += 1)
                        {
                            float x1 = arrInsert[i].X;
                            float y1 = arrInsert[i].Y;
                            float x2 = arrInsert[i + 1].X;
                            float y2 = arrInsert[i + 1].Y;

                            gPBGrid.DrawLine(new Pen(this.pictureBoxProperty.pointLineColor, this.pictureBoxProperty.pointLineThick), x1, y1, x2, y2);

                        }

                        //画虚线
                        Pen oPenDash = new Pen(Color.Gray, this.pictureBoxProperty.axisLineThick / 4);
                        // The dashed polygon joins consecutive data points in list order.
                        oPenDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        for (int i = 0; i < count - 1; i++)
                        {
                            pointValue p1 = arrPointValue[i] as pointValue;
                            pointValue p2 = arrPointValue[i + 1] as pointValue;
                            gPBGrid.DrawLine(oPenDash, (float)p1.xInPB, (float)p1.yInPB, (float)p2.xInPB, (float)p2.yInPB);
                        }
                        break;
                    // Spline mode interpolates in pixel space: the point pixels go to
                    // SplineMath.SplineInsertPoint, which is asked for y at two x positions per
                    // step.
                    case DrawLineType.Spline:
                        List<SplinePointClass> arrSplinePoints = new List<SplinePointClass>();
                        int nPointCount = arrPointValue.Count;
                        for (int i = 0; i < nPointCount; i++)
                        {
                            pointValue p = arrPointValue[i] as pointValue;
                            SplinePointClass tempPoint = new SplinePointClass();
                            tempPoint.x = p.xInPB;
                            tempPoint.y = p.yInPB;

                            arrSplinePoints.Add(tempPoint);
                        }
                        SplinePointClass[] arrSpline = arrSplinePoints.ToArray();
                        // The x extent from gridXValuemin to gridXValuemax maps to pixels 0..Width
                        // and is cut into 2000 steps; segment i spans i/2000 to (i+1)/2000 for i
                        // from 0 to 1998.
                        int nInsertCount = 2000;
                        for (int i = 0; i < nInsertCount - 1; i++)
                        {
                            double xvaluemax = this.transferValueXToCursorInPB(this.pictureBoxProperty.gridXValuemax);
                            double xvaluemin = this.transferValueXToCursorInPB(this.pictureBoxProperty.gridXValuemin);
                            double[] x = new[] { (xvaluemax - xvaluemin) * i / nInsertCount + xvaluemin, (xvaluemax - xvaluemin) * (i + 1) / nInsertCount + xvaluemin };
                            double[] y = SplineMath.SplineInsertPoint(arrSpline, x, 1);

                            Pen oPenspline = new Pen(this.pictureBoxProperty.pointLineColor, this.pictureBoxProperty.axisLineThick);
                            gPBGrid.DrawLine(oPenspline, (float)x[0], (float)y[0], (float)x[1], (float)y[1]);
                        }

                        break;
                    default:
                        break;
                }


            }
            catch (Exception)
            {
            }

        }



        /// <summary>
        /// Records the form size at the start of a user drag-resize so ResizeEnd can compute the
        /// width ratio.
        /// </summary>
        private void Form1_ResizeBegin(object sender, EventArgs e)
        {
            formerFormWihdth = this.Width;
            formerFormHeight = this.Height;
        }

        /// <summary>
        /// Handles maximize, restore and ordinary size changes by running the ResizeEnd work and
        /// then storing the new form size.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            // While tickXIntervalNumber is 0 the axis drawing would divide by zero, so no redraw
            // is attempted.
            if (this.pictureBoxProperty.tickXIntervalNumber == 0)
            {
                return;
            }
            // Minimized windows are skipped; refreshPB would return early there anyway because the
            // map has zero size.
            if (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Normal)
            {
                // Runs the ResizeEnd work with the size stored before this change, so the scale
                // factor uses the old width.
                this.Form1_ResizeEnd(sender, e);



                formerFormWihdth = this.Width;
                formerFormHeight = this.Height;
                // A second full redraw after the sizes are stored; markers were already
                // repositioned inside Form1_ResizeEnd.
                refreshPB();

            }


        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// After a resize, values stay fixed and pixels follow: the redraw resizes the grid box,
        /// markers get current colour and size, pixel positions are recomputed from values and
        /// markers moved to them.
        /// </summary>
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            // Scales the factor by the form's width ratio (1000 px to 1500 px multiplies it by
            // 1.5); its only other use is being written into the coordinate label.
            k_pictureboxResize = k_pictureboxResize * this.Width / formerFormWihdth;
            lb_xyShower.Text = k_pictureboxResize.ToString();

            refreshPB();
            refreshContrlPointColorAndSize();

            refreshValuePointsAndContrlPoint_refreshxyInPB_fromValues();
            refreshContrlPointLocation();
        }

        private void pb_mainMap_MouseHover(object sender, EventArgs e)
        {
        }

        private void pb_mainMap_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void pb_mainMap_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hovering or moving over the grid updates the coordinate readout; leaving hides it.
        /// </summary>
        private void pb_mainGrid_MouseHover(object sender, EventArgs e)
        {
            refreshXYShower();

        }

        private void pb_mainGrid_MouseMove(object sender, MouseEventArgs e)
        {
            refreshXYShower();
        }

        private void pb_mainGrid_MouseLeave(object sender, EventArgs e)
        {
            lb_xyShower.Visible = false;
        }

        /// <summary>
        /// Cursor position in grid pixels at the last mouse-down, the start point of a drag zoom or
        /// pan.
        /// </summary>
        private int CursorPosX_formerPBGrid;
        private int CursorPosY_formerPBGrid;
        private void pb_mainGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Control.MousePosition is in screen coordinates; PointToClient converts it to
            // grid-box pixels, the space the transfer methods use.
            Point p = pb_mainGrid.PointToClient(Control.MousePosition);
            CursorPosX_formerPBGrid = p.X;
            CursorPosY_formerPBGrid = p.Y;
        }



        /// <summary>
        /// Mouse release on the grid does three things in order: checks for a double click, which
        /// opens the axis settings, then ignores releases without horizontal movement, then applies
        /// a left-drag zoom to the dragged rectangle or a right-drag pan. Releases on a marker go
        /// to the marker, not here.
        /// </summary>
        private void pb_mainGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // Timestamps go alternately into t1 and t2; both start at DateTime.MinValue, so the
            // first click never counts as a double click. isOdd is shared with pb_mainMap_MouseUp,
            // so clicks on both boxes are paired together.
            if (isOdd)
            {
                t1 = DateTime.Now;
            }
            else
            {
                t2 = DateTime.Now;
            }
            isOdd = !isOdd;
            if (Math.Abs((t1 - t2).TotalMilliseconds) < 500)
            {
                this.mainMenu_setting_setting1_Click(sender, e);
            }

            Point p = pb_mainGrid.PointToClient(Control.MousePosition);

            // Positions are whole pixels, so this returns whenever the X positions match, even if
            // the cursor moved vertically.
            if (Math.Abs(CursorPosX_formerPBGrid - p.X) < 0.1)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // Left drag sets the range to the dragged rectangle: with range -2..8 over 1000
                // px, dragging from x = 100 to x = 300 gives -2 + 100 * 10 / 1000 = -1 up to -2 +
                // 300 * 10 / 1000 = 1.
                double CursorMinX = Math.Min(CursorPosX_formerPBGrid, p.X);
                double CursorMaxX = Math.Max(CursorPosX_formerPBGrid, p.X);
                double CursorMinY = Math.Min(CursorPosY_formerPBGrid, p.Y);
                double CursorMaxY = Math.Max(CursorPosY_formerPBGrid, p.Y);

                double valuexMin = pictureBoxProperty.gridXValuemin + CursorMinX * (pictureBoxProperty.gridXValuemax - pictureBoxProperty.gridXValuemin) / pb_mainGrid.Width;
                double valuexMax = pictureBoxProperty.gridXValuemin + CursorMaxX * (pictureBoxProperty.gridXValuemax - pictureBoxProperty.gridXValuemin) / pb_mainGrid.Width;

                // The Y minimum comes from the larger pixel y, the rectangle's bottom edge,
                // because pixel y grows downward.
                double valueyMin = pictureBoxProperty.gridYValuemax - CursorMaxY * (pictureBoxProperty.gridYValuemax - pictureBoxProperty.gridYValuemin) / pb_mainGrid.Height;
                double valueyMax = pictureBoxProperty.gridYValuemax - CursorMinY * (pictureBoxProperty.gridYValuemax - pictureBoxProperty.gridYValuemin) / pb_mainGrid.Height;

                pictureBoxProperty.gridXValuemin = valuexMin;
                pictureBoxProperty.gridXValuemax = valuexMax;
                pictureBoxProperty.gridYValuemin = valueyMin;
                pictureBoxProperty.gridYValuemax = valueyMax;

                refreshPB();
                refreshValuePointsAndContrlPoint_refreshxyInPB_fromValues();

                refreshContrlPointLocation();
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right drag pans so the content follows the cursor: dragging right 100 px with 10
                // units per 1000 px shifts the X range by -1, from -2..8 to -3..7, moving every
                // point 100 px right.
                double deltaCursorX = p.X - CursorPosX_formerPBGrid;
                double deltaCursorY = p.Y - CursorPosY_formerPBGrid;

                double valxMin = pictureBoxProperty.gridXValuemin - deltaCursorX * (pictureBoxProperty.gridXValuemax - pictureBoxProperty.gridXValuemin) / pb_mainGrid.Width;
                double valxMax = pictureBoxProperty.gridXValuemax - deltaCursorX * (pictureBoxProperty.gridXValuemax - pictureBoxProperty.gridXValuemin) / pb_mainGrid.Width;

                // Dragging down (positive pixel delta) raises both Y limits, which moves the
                // content down with the cursor.
                double valyMin = pictureBoxProperty.gridYValuemin + deltaCursorY * (pictureBoxProperty.gridYValuemax - pictureBoxProperty.gridYValuemin) / pb_mainGrid.Height;
                double valyMax = pictureBoxProperty.gridYValuemax + deltaCursorY * (pictureBoxProperty.gridYValuemax - pictureBoxProperty.gridYValuemin) / pb_mainGrid.Height;

                pictureBoxProperty.gridXValuemin = valxMin;
                pictureBoxProperty.gridXValuemax = valxMax;
                pictureBoxProperty.gridYValuemin = valyMin;
                pictureBoxProperty.gridYValuemax = valyMax;
                refreshPB();
                refreshValuePointsAndContrlPoint_refreshxyInPB_fromValues();

                refreshContrlPointLocation();
            }
        }

        /// <summary>
        /// Wheel zoom centred on the cursor: the distances from the cursor's value to each range
        /// edge are divided by kMouseWheelZoom on a forward notch and multiplied on a backward one,
        /// so the value under the cursor keeps its pixel. Example: range -2..8 with the cursor at 3
        /// and factor 2 zooms in to 0.5..5.5.
        /// </summary>
        private void pb_mainGrid_MouseWheel(object sender, MouseEventArgs e)
        {
            Point p = pb_mainGrid.PointToClient(Control.MousePosition);

            double pCurX = transferCursorInPBToValueX(p.X);
            double pCurY = transferCursorInPBToValueY(p.Y);

            double xmin, xmax, ymin, ymax;
            if (e.Delta > 0)
            {
                xmin = (pCurX - this.pictureBoxProperty.gridXValuemin) / this.pictureBoxProperty.kMouseWheelZoom;
                xmax = (pictureBoxProperty.gridXValuemax - pCurX) / this.pictureBoxProperty.kMouseWheelZoom;
                ymin = (pCurY - this.pictureBoxProperty.gridYValuemin) / this.pictureBoxProperty.kMouseWheelZoom;
                ymax = (this.pictureBoxProperty.gridYValuemax - pCurY) / this.pictureBoxProperty.kMouseWheelZoom;


            }
            else
            {
                xmin = (pCurX - this.pictureBoxProperty.gridXValuemin) * this.pictureBoxProperty.kMouseWheelZoom;
                xmax = (pictureBoxProperty.gridXValuemax - pCurX) * this.pictureBoxProperty.kMouseWheelZoom;
                ymin = (pCurY - this.pictureBoxProperty.gridYValuemin) * this.pictureBoxProperty.kMouseWheelZoom;
                ymax = (this.pictureBoxProperty.gridYValuemax - pCurY) * this.pictureBoxProperty.kMouseWheelZoom;
            }


            this.pictureBoxProperty.gridXValuemin = pCurX - xmin;
            this.pictureBoxProperty.gridXValuemax = pCurX + xmax;
            this.pictureBoxProperty.gridYValuemin = pCurY - ymin;
            this.pictureBoxProperty.gridYValuemax = pCurY + ymax;
            refreshPB();
            refreshValuePointsAndContrlPoint_refreshxyInPB_fromValues();

            refreshContrlPointLocation();
        }
        /// <summary>
        /// Parity flag shared by both picture boxes' double-click checks; it decides whether the
        /// next release is stored in t1 or t2.
        /// </summary>
        bool isOdd = true;
        /// <summary>
        /// Same double-click detection as on the grid: two releases within 500 ms anywhere on the
        /// map open the axis settings dialog.
        /// </summary>
        private void pb_mainMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (isOdd)
            {
                t1 = DateTime.Now;
            }
            else
            {
                t2 = DateTime.Now;
            }
            isOdd = !isOdd;
            if (Math.Abs((t1 - t2).TotalMilliseconds) < 500)
            {
                this.mainMenu_setting_setting1_Click(sender, e);
            }
        }

        private void refreshXYShowerEvent(object sender, MouseEventArgs e)
        {
            refreshXYShower();
        }

        /// <summary>
        /// Shows the data value under the cursor, computed from grid-box pixels through the inverse
        /// mappings, sizes the label to its text and right-aligns it to the map's right edge; both
        /// controls are children of the form, so their coordinates agree.
        /// </summary>
        public void refreshXYShower()
        {
            Point p = pb_mainGrid.PointToClient(Control.MousePosition);
            double valueX = transferCursorInPBToValueX(p.X);
            double valueY = transferCursorInPBToValueY(p.Y);
            lb_xyShower.Visible = true;
            lb_xyShower.Text = "X = " + valueX + " ; Y = " + valueY;
            lb_xyShower.Width = (int)gtemp.MeasureString(lb_xyShower.Text, lb_xyShower.Font).Width;
            lb_xyShower.Location = new Point(pb_mainMap.Right - lb_xyShower.Width, lb_xyShower.Top);
        }

        /// <summary>
        /// Recomputes the Way2 tick layout for both axes from the current ranges; refreshPB calls
        /// it first so every zoom, pan or import gets new round tick values.
        /// </summary>
        public void ReshapeGridProperty()
        {
            AxisInterPara tickxpara = compuMoveAxisInterPara(this.pictureBoxProperty.gridXValuemin, this.pictureBoxProperty.gridXValuemax);
            pictureBoxProperty.Way2_x_firstHalfInteral = tickxpara.Way2_firstHalfInteral;
            pictureBoxProperty.Way2_x_Interal = tickxpara.Way2_Interal;
            pictureBoxProperty.Way2_x_InteralNumber = tickxpara.Way2_InteralNumber;
            pictureBoxProperty.Way2_x_firstHalfminererInteral = tickxpara.Way2_firstHalfminererInteral;
            pictureBoxProperty.Way2_x_minererInteral = tickxpara.Way2_minererInteral;
            pictureBoxProperty.Way2_x_minererInteralNumber = tickxpara.Way2_minererInteralNumber;

            AxisInterPara tickypara = compuMoveAxisInterPara(this.pictureBoxProperty.gridYValuemin, this.pictureBoxProperty.gridYValuemax);
            pictureBoxProperty.Way2_y_firstHalfInteral = tickypara.Way2_firstHalfInteral;
            pictureBoxProperty.Way2_y_Interal = tickypara.Way2_Interal;
            pictureBoxProperty.Way2_y_InteralNumber = tickypara.Way2_InteralNumber;
            pictureBoxProperty.Way2_y_firstHalfminererInteral = tickypara.Way2_firstHalfminererInteral;
            pictureBoxProperty.Way2_y_minererInteral = tickypara.Way2_minererInteral;
            pictureBoxProperty.Way2_y_minererInteralNumber = tickypara.Way2_minererInteralNumber;



        }

        /// <summary>
        /// Picks round major and minor tick spacings for the range min..max. The span is scaled to
        /// a mantissa in [1, 10), divided by 5 to aim at about five intervals, and snapped down to
        /// 0.2, 0.4, 0.5, 1 or 2 times the power of ten. Example: -50..300 has span 350, mantissa
        /// 3.5, 3.5 / 5 = 0.7, snapped to 0.5, so the major interval is 50, there are 7 intervals
        /// from -50 to 300, and the minor interval is 50 / 5 = 10.
        /// </summary>
        public AxisInterPara compuMoveAxisInterPara(double min, double max)
        {
            AxisInterPara axisIntervalPara = new AxisInterPara();

            double intervalValue = max - min;
            // A zero span gives a Log10 of negative infinity, and a negative span gives NaN;
            // either way the integer conversions below throw.
            double intervalValue_Log10 = Math.Log10(intervalValue);
            double intervalValue_Point = intervalValue / Math.Pow(10, Math.Floor(intervalValue_Log10));
            double intervalValue_IntervalPoint = intervalValue_Point / 5;
            double[] iPoints = { 0.2, 0.4, 0.5, 1, 2 };
            // Minor lines per major interval for each candidate, at the same positions as iPoints:
            // 0.2 gets 4 minor intervals, 0.5 gets 5.
            int[] iSmallIntervalN = { 4, 4, 5, 5, 4 };
            int bound = SmallerInterBound(iPoints, intervalValue_IntervalPoint);
            axisIntervalPara.Way2_Interal = iPoints[bound] * Math.Pow(10, Math.Floor(intervalValue_Log10));
            // The first tick is min rounded up to a multiple of the interval and the last is max
            // rounded down, so every line lies inside the range; for -2..8 with interval 2 these
            // are -2 and 8.
            double tempFirstHalfInterval = GetBiggerDivided(min, axisIntervalPara.Way2_Interal);
            double tmpLastHalfInterval = GetSmallerDivided(max, axisIntervalPara.Way2_Interal);
            // Convert.ToInt32 rounds to the nearest integer, absorbing floating error in the
            // quotient: (8 - (-2)) / 2 = 5 intervals.
            axisIntervalPara.Way2_InteralNumber = Convert.ToInt32((tmpLastHalfInterval - tempFirstHalfInterval) / axisIntervalPara.Way2_Interal);
            // Offset from the range minimum to the first line; 0 when min is already a multiple,
            // and 1.5 for min -3.5 with interval 2 (first line at -2).
            axisIntervalPara.Way2_firstHalfInteral = tempFirstHalfInterval - min;

            axisIntervalPara.Way2_minererInteral = axisIntervalPara.Way2_Interal / iSmallIntervalN[bound];

            double tempminerFirstHalfInterval = GetBiggerDivided(min, axisIntervalPara.Way2_minererInteral);
            double tmpminerLastHalfInterval = GetSmallerDivided(max, axisIntervalPara.Way2_minererInteral);
            // The minor layout repeats the rounding with the minor interval: for -2..8 and 0.5
            // this gives 20 intervals with offset 0.
            axisIntervalPara.Way2_minererInteralNumber = Convert.ToInt32((tmpminerLastHalfInterval - tempminerFirstHalfInterval) / axisIntervalPara.Way2_minererInteral);
            axisIntervalPara.Way2_firstHalfminererInteral = tempminerFirstHalfInterval - min;

            return axisIntervalPara;

        }

        /// <summary>
        /// Returns the index i with points[i] &lt; data &lt;= points[i + 1], so the chosen
        /// candidate is the largest one below data; data at or below points[0] gives 0, data above
        /// the last gives the last index. With {0.2, 0.4, 0.5, 1, 2}: 0.7 gives 2 (0.5), 0.45 gives
        /// 1 (0.4), 0.2 gives 0.
        /// </summary>
        public static int SmallerInterBound(double[] points, double data)
        {
            int smallestValueIndex = 0;
            if (data <= points[0])
            {
                smallestValueIndex = 0;
            }
            else
            {
                smallestValueIndex = points.Length - 1;
            }


            for (int i = 0; i < points.Length - 1; i++)
            {
                if (points[i] < data && data <= points[i + 1])
                {
                    smallestValueIndex = i;
                }
            }

            return smallestValueIndex;
        }

        /// <summary>
        /// Rounds dividend up to a multiple of divisor: (-3, 2) gives Ceiling(-1.5) * 2 = -2.
        /// </summary>
        public double GetBiggerDivided(double dividend, double divisor)
        {
            return Math.Ceiling(dividend / divisor) * divisor;
        }

        /// <summary>
        /// Rounds dividend down to a multiple of divisor: (9, 2) gives Floor(4.5) * 2 = 8.
        /// </summary>
        public double GetSmallerDivided(double dividend, double divisor)
        {
            return Math.Floor(dividend / divisor) * divisor;
        }


        /// <summary>
        /// Only shows the open dialog; loading happens in openFileDialog_import_FileOk, which runs
        /// when the user confirms a file.
        /// </summary>
        private void mainMenu_file_import_Click(object sender, EventArgs e)
        {
            openFileDialog_import.InitialDirectory = Directory.GetCurrentDirectory();
            openFileDialog_import.Filter = "文本文件(*.txt,*.dat) | *.txt;*.dat";
            openFileDialog_import.RestoreDirectory = true;
            openFileDialog_import.ShowDialog();

        }

        /// <summary>
        /// Runs the trial gate, then loads the chosen file, replacing the current points if at
        /// least one valid point is read.
        /// </summary>
        private void openFileDialog_import_FileOk(object sender, CancelEventArgs e)
        {
            if (!bHaveRegestered)
            {
                if (bTryVersionHaveExpired)
                {
                    InformRegester();

                }
            }
            strOpenFileName = openFileDialog_import.FileName;

            readDataFromFile(strOpenFileName);


        }

        /// <summary>
        /// Reads a two-column text file. The first non-empty line is taken as a header and never as
        /// data: "X Y" in either case means x then y, anything else means y then x, even a numeric
        /// line. Each later line is split into at most two fields on commas, semicolons, tabs or
        /// spaces; lines that fail to parse are skipped silently. Points collect in
        /// arrPointValuePreRead and replace the data only if at least one was read; an unreadable
        /// file shows a failure message.
        /// </summary>
        private void readDataFromFile(string strFileFullName)
        {
            StreamReader sr = null;
            try
            {
                preReadXMin = 0;
                preReadXMax = 0;
                preReadYMin = 0;
                preReadYMax = 0;

                sr = new StreamReader(strFileFullName);
                string strLine;
                int nRecorder = 0;
                arrPointValuePreRead = new ArrayList();
                while (!sr.EndOfStream)
                {
                    strLine = sr.ReadLine();
                    if (strLine == "") continue;
                    // With a limit of two fields, everything after the first separator is the
                    // second field, so "1 2 3" gives "1" and "2 3", which fails to parse and the
                    // line is dropped.
                    string[] sArry = strLine.Split(new string[] { ",", ";", "\t", "\t\t", "\t\t\t", "\n", "\n\r", "", " ", "  ", "   ", "    ", "     ", "      ", "       ", "       " }, 2, StringSplitOptions.RemoveEmptyEntries);

                    // nRecorder counts the header plus each accepted point, so 1 means no point
                    // yet and at least 2 means one or more points.
                    if (nRecorder == 0)
                    {
                        if ((sArry[0] == "X" | sArry[0] == "x") && (sArry[1] == "Y" | sArry[1] == "y"))
                        {
                            bReadMeathodIsXY = true;
                            nRecorder++;
                        }
                        else
                        {
                            bReadMeathodIsXY = false;
                            nRecorder++;
                        }

                    }
                    else
                    {
                        double pX = 0;
                        double pY = 0;
                        try
                        {
                            // Column order from the header: a file headed "Y X" or with no header
                            // line stores its first column as y.
                            if (bReadMeathodIsXY)
                            {
                                pX = Convert.ToDouble(sArry[0]);
                                pY = Convert.ToDouble(sArry[1]);
                            }
                            else
                            {
                                pY = Convert.ToDouble(sArry[0]);
                                pX = Convert.ToDouble(sArry[1]);
                            }
                            // The first accepted point seeds all four bounds so the Min and Max
                            // below start from real data rather than from 0.
                            if (nRecorder == 1)
                            {
                                preReadXMin = pX;
                                preReadXMax = pX;
                                preReadYMin = pY;
                                preReadYMax = pY;
                            }
                            preReadXMin = Math.Min(preReadXMin, pX);
                            preReadXMax = Math.Max(preReadXMax, pX);
                            preReadYMin = Math.Min(preReadYMin, pY);
                            preReadYMax = Math.Max(preReadYMax, pY);

                            pointValue p = new pointValue(pX, pY);
                            arrPointValuePreRead.Add(p);
                            nRecorder++;
                        }
                        catch (Exception)
                        {
                        }




                    }
                }
                sr.Close();
                // With no valid point the current data stay as they were and no message is shown.
                if (nRecorder >= 2)
                {
                    this.ReadFromPreToData();
                }
            }
            catch (Exception)
            {
                // A file that cannot be opened or read lands here; the reader is closed if it was
                // opened.
                if (sr != null)
                {
                    sr.Close();
                }
                MessageBox.Show("数据导入失败！");
            }


        }

        /// <summary>
        /// Replaces the data with the points just read, disposes the old markers, sets the range to
        /// the exact data bounds, then rebuilds markers, pixel positions and the drawing. Without
        /// padding the extreme points sit on the grid frame; if all points share one x or one y
        /// that range has zero span and the tick layout fails.
        /// </summary>
        private void ReadFromPreToData()
        {
            // The new list holds the same pointValue objects as arrPointValuePreRead, so the
            // pre-read list sees later edits.
            arrPointValue = new ArrayList();
            for (int i = 0; i < arrPointValuePreRead.Count; i++)
            {
                arrPointValue.Add(arrPointValuePreRead[i]);
            }
            int countContrl = this.arrContrlPoints.Count;
            for (int i = 0; i < countContrl; i++)
            {
                MyPointControl sourceControl = arrContrlPoints[i] as MyPointControl;
                sourceControl.Dispose();
            }
            this.arrContrlPoints = new ArrayList();
            if (arrPointValuePreRead.Count >= 1)
            {
                pictureBoxProperty.gridXValuemin = preReadXMin;
                pictureBoxProperty.gridXValuemax = preReadXMax;
                pictureBoxProperty.gridYValuemin = preReadYMin;
                pictureBoxProperty.gridYValuemax = preReadYMax;
            }

            this.intialAllContrlPoints_fromValues();
            this.refreshValuePointsAndContrlPoint_refreshxyInPB_fromValues();
            this.refreshPB();
        }

        /// <summary>
        /// Opens a fixed web address through Help.ShowHelp, which hands it to the system's default
        /// handler.
        /// </summary>
        private void menuGuanWang_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "http://www.curvetools.example/PointAdjuster/buy.php");
        }

        /// <summary>
        /// Shows a new help window each time, without an owner.
        /// </summary>
        private void menuHelp_Click(object sender, EventArgs e)
        {
            fmHelp fh = new fmHelp();

            fh.Show();
        }

        /// <summary>
        /// Only shows the save dialog; the file is written in saveFileDialog_export_FileOk.
        /// </summary>
        private void mainMenu_file_export_Click(object sender, EventArgs e)
        {
            saveFileDialog_export.InitialDirectory = Directory.GetCurrentDirectory();
            saveFileDialog_export.Filter = "文本文件(*.txt,*.dat) | *.txt;*.dat";
            saveFileDialog_export.RestoreDirectory = true;
            saveFileDialog_export.ShowDialog();
        }

        /// <summary>
        /// Writes the points in list order as tab-separated text with a header, using the same
        /// column order as the last import so an imported file round-trips unchanged; the trial
        /// gate runs first.
        /// </summary>
        private void saveFileDialog_export_FileOk(object sender, CancelEventArgs e)
        {
            if (!bHaveRegestered)
            {
                if (bTryVersionHaveExpired)
                {
                    InformRegester();

                }
            }
            strSaveFileName = saveFileDialog_export.FileName;

            // FileMode.Create overwrites an existing file; the numbers use the current culture's
            // format and the text is written in Encoding.Default, the system's ANSI code page on
            // .NET Framework.
            FileStream ofs = new FileStream(strSaveFileName, FileMode.Create);
            StreamWriter sw = new StreamWriter(ofs, System.Text.Encoding.Default);
            if (bReadMeathodIsXY)
            {
                sw.WriteLine("X\tY");
            }
            else
            {
                sw.WriteLine("Y\tX");
            }
            
            int nCount = arrPointValue.Count;
            for (int i = 0; i < nCount; i++)
            {
                pointValue p = arrPointValue[i] as pointValue;

                if (bReadMeathodIsXY)
                {
                    sw.WriteLine(p.x.ToString()+"\t"+p.y.ToString());
                }
                else
                {
                    sw.WriteLine(p.y.ToString() + "\t" + p.x.ToString());
                }
            }
            sw.Close();
            ofs.Close();
            MessageBox.Show("数据导出成功！");

        }

        /// <summary>
        /// The three line-type items act as a radio group: CheckOnClick has already toggled the
        /// clicked item, so each handler sets all three explicitly, which re-checks an item clicked
        /// while already checked, then redraws in the chosen style.
        /// </summary>
        private void mainMenu_lineType_line_Click(object sender, EventArgs e)
        {
            this.mainMenu_lineType_line.Checked = true;

            this.mainMenu_lineType_spline.Checked = false;
            this.mainMenu_lineType_bezier.Checked = false;
            drawlineType = DrawLineType.Line;
            this.refreshPB();
        }

        private void mainMenu_lineType_spline_Click(object sender, EventArgs e)
        {
            this.mainMenu_lineType_line.Checked = false;
            this.mainMenu_lineType_spline.Checked = true;
            this.mainMenu_lineType_bezier.Checked = false;

            drawlineType = DrawLineType.Spline;
            this.refreshPB();

        }

        private void mainMenu_lineType_bezier_Click(object sender, EventArgs e)
        {
            this.mainMenu_lineType_line.Checked = false;
            this.mainMenu_lineType_spline.Checked = false;
            this.mainMenu_lineType_bezier.Checked = true;
            drawlineType = DrawLineType.Bezier;
            this.refreshPB();

        }
        /// <summary>
        /// Older range fitter that snaps each axis range to a round span and start and sets
        /// equal-division tick counts for drawPBGrids_Way1; refreshPB calls ReshapeGridProperty
        /// instead.
        /// </summary>
        public void ReshapeGridProperty_Way1()
        {
            AxisInterPara tickxpara = compuMoveAxisInterPara_Way1(this.pictureBoxProperty.gridXValuemin, this.pictureBoxProperty.gridXValuemax);
            this.pictureBoxProperty.gridXValuemin = tickxpara.newmin;
            this.pictureBoxProperty.gridXValuemax = tickxpara.minmax;
            this.pictureBoxProperty.tickXIntervalNumber = tickxpara.nBigInterval;
            this.pictureBoxProperty.minererTickXIntervalNumber = tickxpara.nTotalSmallInterval;

            AxisInterPara tickypara = compuMoveAxisInterPara_Way1(this.pictureBoxProperty.gridYValuemin, this.pictureBoxProperty.gridYValuemax);
            this.pictureBoxProperty.gridYValuemin = tickypara.newmin;
            this.pictureBoxProperty.gridYValuemax = tickypara.minmax;
            this.pictureBoxProperty.tickYIntervalNumber = tickypara.nBigInterval;
            this.pictureBoxProperty.minererTickYIntervalNumber = tickypara.nTotalSmallInterval;
        }

        /// <summary>
        /// Fits a round span to min..max: the span's mantissa is matched to the nearest of 1, 1.2,
        /// 1.5, 2, 2.5, 3, 4, 5, 6, 8, 10, the matching tables give the major and minor tick
        /// counts, and min is rounded down to a multiple of one major step. Example: -2..8 has span
        /// 10, mantissa 1, index 0, so 5 major and 20 minor divisions; the step 1 / 5 = 0.2 times
        /// 10 is 2, Floor(-2 / 10 / 0.2) = -1, so the new minimum is -2 and newmax 8.
        /// </summary>
        public AxisInterPara compuMoveAxisInterPara_Way1(double min, double max)
        {
            AxisInterPara axisIntervalPara = new AxisInterPara();

            double intervalValue = max - min;
            double[] newTickValList_xAxis = { 1, 1.2, 1.5, 2, 2.5, 3, 4, 5, 6, 8, 10 };
            int[] nBigTickList_xAxis = { 5, 4, 5, 5, 5, 6, 4, 5, 6, 4, 5 };
            int[] nSmallTickList_xAxis = { 4, 3, 3, 4, 5, 5, 5, 5, 5, 4, 4 };

            double intervalValue_Log10 = Math.Log10(intervalValue);
            double intervalValue_Point = intervalValue / Math.Pow(10, Math.Floor(intervalValue_Log10));

            int bound = getNearestFromArray(newTickValList_xAxis, intervalValue_Point);


            axisIntervalPara.minmax = newTickValList_xAxis[bound] * Math.Pow(10, Math.Floor(intervalValue_Log10));
            axisIntervalPara.nBigInterval = nBigTickList_xAxis[bound];
            axisIntervalPara.nTotalSmallInterval = nSmallTickList_xAxis[bound] * nBigTickList_xAxis[bound];


            double thinxTick = newTickValList_xAxis[bound] / nBigTickList_xAxis[bound];

            int beilv = (int)Math.Floor(min / Math.Pow(10, Math.Floor(intervalValue_Log10)) / thinxTick);
            axisIntervalPara.newmin = thinxTick * beilv * Math.Pow(10, Math.Floor(intervalValue_Log10));
            axisIntervalPara.newmax = axisIntervalPara.newmin + axisIntervalPara.minmax;

            return axisIntervalPara;
        }

        /// <summary>
        /// Returns the index of the entry nearest to tar on a ratio scale: inside [arr[i], arr[i +
        /// 1]) it compares tar squared with their product, the square of the geometric mean.
        /// Example: 1.1 squared is 1.21, above 1 * 1.2, so it returns 1 (1.2); 1.09 gives 1.188 and
        /// returns 0. Values outside the array clamp to the ends; the final return 1 is reached
        /// only when no comparison holds, as for NaN.
        /// </summary>
        public int getNearestFromArray(double[] arr, double tar)
        {
            if (tar <= arr[0])
            {
                return 0;
            }
            else if (tar >= arr[arr.Length - 1])
            {
                return (arr.Length - 1);
            }
            else
            {
                for (int i = 0; i < arr.Length - 1; i++)
                {
                    if (arr[i] <= tar && tar < arr[i + 1])
                    {
                        if (tar * tar <= arr[i] * arr[i + 1])
                        {
                            return (i);
                        }
                        else
                        {
                            return (i + 1);
                        }
                    }
                }
                return 1;
            }

        }

        #region 注册部分
        /// <summary>
        /// One dialog instance reused by InformRegester; it only needs to be built once because
        /// closing it always ends the process.
        /// </summary>
        private Form fmInformRegester = new Form();
        /// <summary>
        /// Kept as a field so Regester_Click can read the code the user typed.
        /// </summary>
        private TextBox tbRegesterNumber = new TextBox();
        /// <summary>
        /// Used as a registry subkey name and mixed into the product and registration hashes, so
        /// changing it invalidates existing registrations and trial records.
        /// </summary>
        private string strSoftwareName = "PointAdjuster_v1.0";
        /// <summary>
        /// Offset passed to GenerateRegesterNumber when checking a typed code.
        /// </summary>
        private int iProductOffset = 20;
        /// <summary>
        /// Random.Next(5, 10) gives 5 to 9 days; a value is drawn on each start, but only
        /// InitialFirstTimeOpen stores it, on the first run.
        /// </summary>
        private int intTryDay = new Random().Next(5, 10);
        /// <summary>
        /// Set in Form1_Load; editing, import and export handlers test them to decide whether to
        /// show the registration dialog.
        /// </summary>
        private bool bHaveRegestered = false;
        private bool bIsFirstTimeUseInMachine = false;
        private bool bTryVersionHaveExpired = false;

        private void menuSoftwareRegester_Click(object sender, EventArgs e)
        {
            this.InformRegester();
            
        }

        /// <summary>
        /// Builds and shows the modal registration dialog with this machine's product code and a
        /// box for the registration code. The dialog's FormClosing and its close button both call
        /// ExitProgram, and a successful registration exits too, so once shown the process ends on
        /// every path.
        /// </summary>
        public void InformRegester()
        {
            fmInformRegester.Text = "试用期已过，请注册软件！";
            fmInformRegester.Size = new Size(460, 380);




            Label lbProductNumber = new Label();
            TextBox tbProductNumber = new TextBox();
            Label lbInform = new Label();
            Label lbRegesterNumber = new Label();
            Button btnRegester = new Button();
            Button btnClose = new Button();
            LinkLabel lklbQRScan = new LinkLabel();


            lbProductNumber.Text = "产品码：";
            lbInform.Text = "复制上述产品码，至官网，获取软件注册码进行注册！";
            // The displayed code is 16 characters: 13 from the machine hash rotated by 12 and 3
            // from a hash of the software name.
            tbProductNumber.Text = GenerateFullProductNumber(12);
            lbRegesterNumber.Text = "注册码:";
            btnRegester.Text = "注册";
            btnClose.Text = "关闭";
            lklbQRScan.Text = "本软件购买网址 http://www.curvetools.example/PointAdjuster/buy.php";


            tbProductNumber.Size = new Size(230, 70);
            tbProductNumber.Multiline = true;

            lbProductNumber.Size = new Size(55, 20);
            lbInform.Size = new Size(500, 20);
            lklbQRScan.Size = new Size(500, 20);

            this.tbRegesterNumber.Size = new Size(230, 70);
            lbRegesterNumber.Size = new Size(55, 20);
            // Label height, 20 after the Size set above, serves as the row unit for the layout
            // below: the link sits 100 px and the notice 120 px below the product box, and the
            // code box 160 px below.
            int y1 = lbProductNumber.Height;

            tbProductNumber.Location = new Point(110, 50);
            lbProductNumber.Location = new Point(tbProductNumber.Location.X - 55, tbProductNumber.Location.Y + 4);

            lklbQRScan.Location = new Point(tbProductNumber.Location.X - 80, tbProductNumber.Location.Y + y1 * 5);
            lbInform.Location = new Point(tbProductNumber.Location.X - 80, tbProductNumber.Location.Y + y1 * 6);
            this.tbRegesterNumber.Location = new Point(tbProductNumber.Location.X, tbProductNumber.Location.Y + y1 * 8);
            lbRegesterNumber.Location = new Point(this.tbRegesterNumber.Location.X - 55, this.tbRegesterNumber.Location.Y + 4);
            btnRegester.Location = new Point(this.tbRegesterNumber.Location.X, this.tbRegesterNumber.Bottom + y1 * 2);
            btnClose.Location = new Point(btnRegester.Right + 80, this.tbRegesterNumber.Bottom + y1 * 2);

            // Closing the dialog by any means ends the program, so the trial gate cannot be
            // dismissed to keep working.
            fmInformRegester.FormClosing += new FormClosingEventHandler(ExitProgram);
            btnClose.Click += new EventHandler(ExitProgram);

            btnRegester.Click += new EventHandler(Regester_Click);
            lklbQRScan.LinkClicked += new LinkLabelLinkClickedEventHandler(lklbQRScan_Clicked);

            fmInformRegester.Controls.Add(lbProductNumber);
            fmInformRegester.Controls.Add(tbProductNumber);
            fmInformRegester.Controls.Add(lbInform);
            fmInformRegester.Controls.Add(lbRegesterNumber);
            fmInformRegester.Controls.Add(lklbQRScan);
            fmInformRegester.Controls.Add(this.tbRegesterNumber);
            fmInformRegester.Controls.Add(btnRegester);
            fmInformRegester.Controls.Add(btnClose);

            fmInformRegester.ShowDialog();



        }

        /// <summary>
        /// Terminates the process immediately with exit code 0.
        /// </summary>
        public void ExitProgram(object sender, EventArgs e)
        {
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Compares the typed code, with dashes removed, against the code computed for this
        /// machine; the comparison is exact and case-sensitive. On a match the registration value
        /// is stored and the program exits so the next start reads it.
        /// </summary>
        public void Regester_Click(object sender, EventArgs e)
        {
            string regesterRealString = this.tbRegesterNumber.Text.Replace("-", "");
            string regesterRightString = GenerateRegesterNumber(this.iProductOffset);

            if (regesterRealString == regesterRightString)
            {
                RegesterSoftware();
                MessageBox.Show("注册成功，请重新启动该软件！");
                this.ExitProgram(sender, e);
            }

            else
            {
                MessageBox.Show("注册码无效，请重新输入！");
            }
        }

        public void lklbQRScan_Clicked(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "http://www.curvetools.example/PointAdjuster/buy.php");
        }

        public void lbInforRegester_Clicked(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "http://www.curvetools.example");
        }

        /// <summary>
        /// Stores the 32-character core hash with offset 15 under the RG subkey of the current
        /// user's software key; HaveRegestered recomputes the same value, so a registration holds
        /// only for this hardware and this Windows user.
        /// </summary>
        public void RegesterSoftware()
        {
            // CreateSubKey opens each level or creates it if missing, so the path need not exist
            // beforehand.
            RegistryKey reg = Registry.CurrentUser.OpenSubKey("software", true).CreateSubKey("MQ Inc").CreateSubKey(strSoftwareName).CreateSubKey("RG");
            string strPN_core = this.GenerateCoreProductNumber(15);
            reg.SetValue("RG", strPN_core);
            reg.Close();
        }

        /// <summary>
        /// Derives the expected registration code from the machine: it takes 13 characters of the
        /// offset-12 core hash, rotates them, hashes them iOffset / 13 times, hashes again with the
        /// software name appended and keeps 16 characters. Those 13 characters are the same ones
        /// GenerateFullProductNumber shows the user, so any separate code generator must follow
        /// these exact steps.
        /// </summary>
        public string GenerateRegesterNumber(int iOffset)
        {
            string strReturn = "";
            // Example of the rotation below with iOffset 20: count is 1 and FirstOffset 7, so
            // "ABCDEFGHIJKLM" becomes "HIJKLMABCDEFG" before the single extra hash.
            string strPN = this.GenerateCoreProductNumber(12).Substring(0, 13);
            int count = iOffset / strPN.Length;                 //count用于处理iOffset大于12的情况,n次迭代md5
            int FirstOffset = iOffset - (strPN.Length * count);        //FirstOffset为根据序号求得的下限

            string[] subPN = new string[strPN.Length];          //subPN为分割后大数组
            for (int i = 0; i < strPN.Length; i++)
            {
                subPN[i] = strPN.Substring(i, 1);
            }
            string TempString0 = "";
            for (int i = 0; i < strPN.Length; i++)
            {
                TempString0 += subPN[(i + FirstOffset) >= strPN.Length ? (i + FirstOffset - strPN.Length) : (i + FirstOffset)];      //TempString0为根据初次偏移值排序得到的字符串
            }
            for (int i = 1; i <= count; i++)
            {
                TempString0 = EncryptHelper.MD5(TempString0);            //不断迭代加密
            }
            strReturn = EncryptHelper.MD5(TempString0 + strSoftwareName);  //以软件名字进行加密作为返回的字符串
            return strReturn.Substring(0, 16); //返回的加密字符串是32位的，取前16位字符作为序列号，需与参加注册的用户专门的序列号要一致。
        }

        /// <summary>
        /// Builds the product code shown to the user from the first processor's ProcessorId (read
        /// through WMI) followed by the C: volume serial number. The first 24 characters are
        /// rotated left by iOffset, hashed with MD5 over Encoding.Default bytes and written as
        /// uppercase hex; 13 of those characters plus 3 from the MD5 of the software name form the
        /// 16-character code.
        /// </summary>
        public string GenerateFullProductNumber(int iOffset)
        {
            string strReturn = "";
            string HDInfo = "";
            ManagementClass mc = new ManagementClass("win32_Processor");
            ManagementObjectCollection mob = mc.GetInstances();
            foreach (System.Management.ManagementObject mo in mob)
            {
                // Only the first processor instance is used; the loop breaks after reading it.
                HDInfo = mo.Properties["Processorid"].Value.ToString();
                break;
            }

            System.Management.ManagementObject disk = new System.Management.ManagementObject(@"win32_logicaldisk.deviceid=""c:""");
            disk.Get();
            string HDInfo1 = disk.GetPropertyValue("VolumeSerialNumber").ToString();

            string HDInfo2 = HDInfo + HDInfo1;

            // The combined string must have at least 24 characters; a shorter one makes Substring
            // throw ArgumentOutOfRangeException.
            string[] subHDInfo = new string[24];            //subHDInfo的长度为24，机器码长度为24位
            for (int i = 0; i < 24; i++)
            {
                subHDInfo[i] = HDInfo2.Substring(i, 1);
            }
            string TempString0 = "";
            for (int i = 0; i < 24; i++)
            {
                // Left rotation by iOffset, valid for offsets 0..24: with 12, output position 0
                // takes input 12 and position 12 takes input 0.
                TempString0 += subHDInfo[(i + iOffset) >= 24 ? (i - (24 - iOffset)) : (i + iOffset)];
            }
            byte[] bytHDInfo = System.Text.Encoding.Default.GetBytes(TempString0);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(bytHDInfo);
            // BitConverter writes each byte as two uppercase hex digits joined by dashes; removing
            // the dashes leaves 32 characters.
            string TempString1 = BitConverter.ToString(retVal).Replace("-", "");

            byte[] bytSoftwareName = System.Text.Encoding.Default.GetBytes(strSoftwareName);
            System.Security.Cryptography.MD5 md5SwName = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] retValSwName = md5SwName.ComputeHash(bytSoftwareName);
            string TempStringSwName = BitConverter.ToString(retValSwName).Replace("-", "");
            strReturn = TempString1.Substring(0, 13) + TempStringSwName.Substring(0, 3);

            return strReturn;
        }

        /// <summary>
        /// Same machine hash as GenerateFullProductNumber without the software-name suffix,
        /// returning all 32 hex characters. The offset acts as a salt for separate uses: 8 for the
        /// first-run marker, 12 for the registration code base and 15 for the stored registration
        /// value.
        /// </summary>
        public string GenerateCoreProductNumber(int iOffset)
        {
            string strReturn = "";
            string HDInfo = "";
            ManagementClass mc = new ManagementClass("win32_Processor");
            ManagementObjectCollection mob = mc.GetInstances();
            foreach (System.Management.ManagementObject mo in mob)
            {
                HDInfo = mo.Properties["Processorid"].Value.ToString();
                break;
            }

            System.Management.ManagementObject disk = new System.Management.ManagementObject(@"win32_logicaldisk.deviceid=""c:""");
            disk.Get();
            string HDInfo1 = disk.GetPropertyValue("VolumeSerialNumber").ToString();

            string HDInfo2 = HDInfo + HDInfo1;

            string[] subHDInfo = new string[24];            //subHDInfo的长度为24，机器码长度为24位
            for (int i = 0; i < 24; i++)
            {
                subHDInfo[i] = HDInfo2.Substring(i, 1);
            }
            string TempString0 = "";
            for (int i = 0; i < 24; i++)
            {
                TempString0 += subHDInfo[(i + iOffset) >= 24 ? (i - (24 - iOffset)) : (i + iOffset)];
            }
            byte[] bytHDInfo = System.Text.Encoding.Default.GetBytes(TempString0);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(bytHDInfo);
            string TempString1 = BitConverter.ToString(retVal).Replace("-", "");

            strReturn = TempString1;
            return strReturn;
        }

        /// <summary>
        /// Registered means the current user's RG value equals the offset-15 core hash of this
        /// machine; a missing value reads as null and fails the comparison. The key path is created
        /// if absent, so even the check writes to the registry.
        /// </summary>
        private bool HaveRegestered()
        {
            bool bIsRegester = false;
            RegistryKey reg = Registry.CurrentUser.OpenSubKey("software", true).CreateSubKey("MQ Inc").CreateSubKey(strSoftwareName).CreateSubKey("RG");
            string strPN_SN = this.GenerateCoreProductNumber(15);

            if (((string)reg.GetValue("RG")) == strPN_SN)
            {
                bIsRegester = true;
            }
            reg.Close();
            return bIsRegester;

        }

        /// <summary>
        /// Reads the first-run time (FUT) and trial length (TD) stored by InitialFirstTimeOpen and
        /// reports expiry when the whole days since then reach the trial length. Because of
        /// Math.Abs, a clock set earlier than the first run also counts as elapsed days.
        /// </summary>
        private bool TryVersionHaveExpired()
        {
            bool bTryVersionExpired = false;
            RegistryKey reg = Registry.CurrentUser.OpenSubKey("software", true).CreateSubKey("MQ Inc").CreateSubKey(strSoftwareName).CreateSubKey("FU");
            // Also opens or creates the same key path under LocalMachine for writing, an operation
            // that needs the elevated rights the constructor demands.
            RegistryKey regLM = Registry.LocalMachine.OpenSubKey("software", true).CreateSubKey("MQ Inc").CreateSubKey(strSoftwareName).CreateSubKey("FU");
            string strFirstTimeOpening = (string)reg.GetValue("FUT");
            string strTryTime = (string)reg.GetValue("TD");
            reg.Close();
            string strDecryptFT = EncryptHelper.Base64Decode(strFirstTimeOpening);
            string strDecrytTD = EncryptHelper.Base64Decode(strTryTime);
            // The time was stored with DateTime.ToString in the current culture, so parsing relies
            // on the same regional settings as when it was written.
            DateTime dtTemp1 = DateTime.Parse(strDecryptFT);
            int nTryTime = Convert.ToInt16(strDecrytTD);
            DateTime dtTemp2 = System.DateTime.Now;
            // Example: a first run 7 days ago with TD = 7 gives 7 >= 7, so the trial has expired;
            // on day 6 it has not.
            if (Math.Abs((dtTemp2 - dtTemp1).Days) >= nTryTime)
            {
                bTryVersionExpired = true;
            }
            return bTryVersionExpired;

        }

        /// <summary>
        /// First use means the FU value is missing or differs from the offset-8 core hash, checked
        /// per Windows user, since it lives under CurrentUser.
        /// </summary>
        private bool IsFirstTimeUseInMachine()
        {
            bool bIsFirstTime = true;
            RegistryKey reg = Registry.CurrentUser.OpenSubKey("software", true).CreateSubKey("MQ Inc").CreateSubKey(strSoftwareName).CreateSubKey("FU");
            string strTmp = GenerateCoreProductNumber(8);
            if (((string)reg.GetValue("FU")) == strTmp)
            {
                bIsFirstTime = false;
            }
            reg.Close();
            return bIsFirstTime;

        }

        /// <summary>
        /// Records the first run for this user: FU gets the offset-8 machine hash, FUT the encoded
        /// current time and TD the encoded trial length drawn into intTryDay.
        /// </summary>
        public void InitialFirstTimeOpen()
        {
            string strFirstUseNumber = GenerateCoreProductNumber(8);
            RegistryKey reg1 = Registry.CurrentUser.OpenSubKey("software", true).CreateSubKey("MQ Inc").CreateSubKey(strSoftwareName).CreateSubKey("FU");
            reg1.SetValue("FU", strFirstUseNumber);
            reg1.Close();

            string strFirstUseTimeReg = "";
            string strTryDayReg = "";
            strFirstUseTimeReg = GetEncryptedTime();
            int iTryDayTmp = intTryDay;
            strTryDayReg = EncryptHelper.Base64Encode(iTryDayTmp.ToString());

            RegistryKey reg2 = Registry.CurrentUser.OpenSubKey("software", true).CreateSubKey("MQ Inc").CreateSubKey(strSoftwareName).CreateSubKey("FU");
            reg2.SetValue("FUT", strFirstUseTimeReg);
            reg2.SetValue("TD", strTryDayReg);
            reg2.Close();
        }

        /// <summary>
        /// Encodes the current local time, formatted by the current culture, through
        /// EncryptHelper.Base64Encode; TryVersionHaveExpired reverses it with Base64Decode and
        /// DateTime.Parse.
        /// </summary>
        public string GetEncryptedTime()
        {
            string strReturn = "";

            DateTime dtNow = System.DateTime.Now;
            string strReadyEncrypt = dtNow.ToString();
            strReturn = EncryptHelper.Base64Encode(strReadyEncrypt);

            return strReturn;
        }

        #endregion 注册部分


    }

}
