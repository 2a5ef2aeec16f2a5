using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

// One main window at a time: Windows Forms is not shared between threads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ORAO_BASKET.Tests
{
    /// <summary>
    /// Opens and shows MainForm as Program.Main does, reaches its controls and methods by name, and answers
    /// the dialogs it opens as a user would: a file dialog gets the next path of Answer typed into
    /// its file name box and its Save or Open button pressed (Cancel when none is left), a message
    /// box is kept in Messages and closed with its first button.
    /// </summary>
    public sealed class Form : IDisposable
    {
        /// <summary>The code page the program writes its documents and tapes in.</summary>
        public static readonly Encoding WIN1251 = Encoding.GetEncoding("windows-1251");

        public readonly MainForm Main = new MainForm();
        public readonly List<string> Messages = new List<string>();
        readonly Queue<string> Paths = new Queue<string>();
        readonly Timer User = new Timer();
        System.Windows.Forms.Form Shown;

        public Form()
        {
            Main.Show();
            User.Interval = 100;
            User.Tick += Answer_Dialogs;
            User.Start();
        }

        public void Answer(params string[] File_Names)
        {
            foreach (string Name in File_Names)
                Paths.Enqueue(Name);
        }

        void Answer_Dialogs(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.Form Dialog in Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
            {
                if (Dialog == Main || !Dialog.Modal)
                    continue;
                // A dialog is answered one tick after it shows, when it has settled.
                if (Dialog != Shown)
                {
                    Shown = Dialog;
                    continue;
                }
                FieldInfo Text = Dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (Text != null)
                {
                    Messages.Add(Dialog.Text + ":" + Text.GetValue(Dialog));
                    Press(Controls(Dialog).OfType<Button>().First());
                    continue;
                }
                ComboBox File_Name = Controls(Dialog).OfType<ComboBox>().First(C => C.GetType() == typeof(ComboBox) && C.DropDownStyle == ComboBoxStyle.DropDown);
                string Button = "Cancel";
                if (Paths.Count > 0)
                {
                    File_Name.Text = Paths.Dequeue();
                    Button = Dialog.Controls.OfType<Button>().Any(B => B.Text == "Save") ? "Save" : "Open";
                }
                Press(Dialog.Controls.OfType<Button>().First(B => B.Text == Button));
            }
        }

        /// <summary>
        /// Presses the button after this tick, so that a dialog the press opens gets answered too.
        /// </summary>
        void Press(Button Button)
        {
            User.Stop();
            Button.BeginInvoke((Action)(() => { User.Start(); Button.PerformClick(); }));
        }

        static IEnumerable<Control> Controls(Control Parent)
        {
            foreach (Control Child in Parent.Controls)
            {
                yield return Child;
                foreach (Control Grandchild in Controls(Child))
                    yield return Grandchild;
            }
        }

        /// <summary>
        /// A new empty folder for a test's files (no dot in its path). Mono's file dialogs may start
        /// on the Desktop (~/.mono/mwf_config) and refuse every name while it is missing, so that
        /// folder is made too.
        /// </summary>
        public static string New_Folder()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "orao" + Guid.NewGuid().ToString("N"))).FullName;
        }

        public T Get<T>(string Name)
        {
            return (T)typeof(MainForm).GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Main);
        }

        public object Call(string Name, params object[] Arguments)
        {
            return typeof(MainForm).GetMethod(Name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Main, Arguments);
        }

        /// <summary>Raises an event of a control (e.g. "OnMouseDown") as Windows Forms does.</summary>
        public static void Raise(Control Target, string On_Event, EventArgs Arguments)
        {
            Target.GetType().GetMethod(On_Event, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { Arguments.GetType() }, null).Invoke(Target, new object[] { Arguments });
        }

        public void Dispose()
        {
            User.Dispose();
            Main.Dispose();
        }
    }
}
