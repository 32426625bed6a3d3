using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LineAduster;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PointAdjuster.Tests
{
    // Drives Form1 as the program joins it: shown, its Load run, its private handlers called.
    static class Ui
    {
        private const string TestHome = "/tmp/PointAdjuster.Tests.home";
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static Ui()
        {
            NewMachine();
        }

        // Makes the next start the first on this machine, in the tests' own registry only (see
        // test.runsettings), so that every run starts a fresh trial.
        public static void NewMachine()
        {
            if (Environment.GetFolderPath(Environment.SpecialFolder.Personal) == TestHome)
            {
                Registry.CurrentUser.OpenSubKey("software", true).DeleteSubKeyTree("MQ Inc", false);
            }
        }

        public static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, All).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(Form1 form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        // Opens the insert dialog from the menu and fills it in.
        public static Form_InsertPoint InsertDialog(Form1 form, string index, string x, string y)
        {
            Click(form, "mainMenu_insert_insertNewPoint_Click");
            Form_InsertPoint dialog = Get<Form_InsertPoint>(form, "fm_InsertPoint");
            dialog.tb_index.Text = index;
            dialog.tb_x.Text = x;
            dialog.tb_y.Text = y;
            return dialog;
        }

        public static List<pointValue> Points(Form1 form)
        {
            return Get<ArrayList>(form, "arrPointValue").Cast<pointValue>().ToList();
        }

        public static List<MyPointControl> Squares(Form1 form)
        {
            return Get<ArrayList>(form, "arrContrlPoints").Cast<MyPointControl>().ToList();
        }

        public static pictureBoxProperty Axes(Form1 form)
        {
            return Get<pictureBoxProperty>(form, "pictureBoxProperty");
        }

        public static PictureBox Plot(Form1 form)
        {
            return Get<PictureBox>(form, "pb_mainGrid");
        }

        public static Point SquareCentre(MyPointControl square)
        {
            return new Point(square.Left + square.Width / 2, square.Top + square.Height / 2);
        }

        // A point's pixel position in the plot lies within a pixel of the expected one.
        public static void AssertAtPixel(Form1 form, pointValue point, Point pixel)
        {
            Assert.InRange(form.transferValueXToCursorInPB(point.x), pixel.X - 1, pixel.X + 1);
            Assert.InRange(form.transferValueYToCursorInPB(point.y), pixel.Y - 1, pixel.Y + 1);
        }

        // Presses, moves and releases a mouse button on a control, as Windows Forms delivers it
        // (positions in the control's own coordinates). The cursor is put there too, for the
        // handlers that read Control.MousePosition.
        public static void Mouse(Control control, string eventMethod, MouseButtons button, Point at, int delta = 0)
        {
            Cursor.Position = control.PointToScreen(at);
            Call(control, eventMethod, new MouseEventArgs(button, 1, at.X, at.Y, delta));
        }

        // Drags a square by its centre and drops that centre on a point of the plot.
        public static void Drag(MyPointControl square, Point to)
        {
            Mouse(square, "OnMouseDown", MouseButtons.Left, new Point(square.Width / 2, square.Height / 2));
            Mouse(square, "OnMouseMove", MouseButtons.Left, new Point(to.X - square.Left, to.Y - square.Top));
            Mouse(square, "OnMouseUp", MouseButtons.Left, new Point(to.X - square.Left, to.Y - square.Top));
        }

        // Runs an action that opens message boxes, closes each one, and returns their texts.
        public static List<string> AnswerMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    texts.AddRange(box.GetType().GetFields(All).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)).Where(t => !string.IsNullOrEmpty(t)));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        // Imports a text file with this content, as 文件 › 导入数据 does once a file is picked.
        public static void Import(Form1 form, string content)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllText(path, content);
            Get<OpenFileDialog>(form, "openFileDialog_import").FileName = path;
            Call(form, "openFileDialog_import_FileOk", form, new System.ComponentModel.CancelEventArgs());
        }
    }
}
