/*
 * Drives the program's forms from tests through reflection. It reaches private fields, raises
 * protected On methods, selects list items by their shown text and clicks buttons. Run is the
 * core: a WinForms timer, whose ticks fire only while a message loop runs, such as that of a modal
 * dialog the action opened, finds each new modal window and answers it. Message boxes are
 * recognised by a private msgbox_text field, whose text is recorded. Tests run one at a time,
 * because they share the current folder and the single application-wide list of open forms that
 * Run scans.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyFormatConfig.Tests
{
    /// <summary>Drives the forms as a user would, answering their dialogs from the test side.</summary>
    internal static class Ui
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A static constructor runs before any member of Ui is first used, so the folder is set
        /// before OpenMain creates a window.
        /// </summary>
        static Ui()
        {
            // On Linux the program reads Config.xml from the current folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        public static frmMain OpenMain()
        {
            var form = new frmMain();
            // Show creates the window's handle and raises its Load event before tests touch its
            // controls.
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs action, handing each modal window it opens, in order, to the next answer (others
        /// are cancelled); returns the texts of the message boxes shown.
        /// </summary>
        public static List<string> Run(Action action, params Action<Form>[] answers)
        {
            var shown = new List<string>();
            var handled = new HashSet<Form>();
            int next = 0;
            // The 50 ms interval sets how often open windows are checked while the action waits on
            // a dialog.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // Windows that aren't modal are skipped. The set makes sure each dialog is
                        // recorded and answered only once, even if it stays open over later ticks.
                        if (!form.Modal || !handled.Add(form)) continue;
                        FieldInfo text = form.GetType().GetField("msgbox_text", Private);
                        if (text != null) shown.Add((string)text.GetValue(form));
                        // Answers are used in the order the dialogs are first seen. When none are
                        // left, a dialog is cancelled so the action can return.
                        if (next < answers.Length) answers[next++](form);
                        else form.DialogResult = DialogResult.Cancel;
                    }
                };
                timer.Start();
                // The action runs on this thread, and its dialogs' message loops drive the ticks.
                // When it returns, the timer is disposed.
                action();
            }
            return shown;
        }

        public static Action<Form> Reply(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        /// <summary>Types a file name into an open or save dialog and presses its button.</summary>
        public static Action<Form> FileName(string path)
        {
            return form =>
            {
                // The dialog form keeps the FileDialog that opened it in its owner field.
                object dialog = Field<object>(form, "owner");
                // These fields are private to FileDialog, and GetField does not find private
                // fields of a base class. So the type is given explicitly, rather than the open or
                // save dialog's own type.
                Field<ComboBox>(dialog, "fileNameComboBox", typeof(FileDialog)).Text = path;
                Field<Button>(dialog, "openSaveButton", typeof(FileDialog)).PerformClick();
            };
        }

        public static T Field<T>(object owner, string name, Type type = null)
        {
            // Only non-public instance fields are searched. A wrong name makes GetField return
            // null, so the call fails here.
            return (T)(type ?? owner.GetType()).GetField(name, Private).GetValue(owner);
        }

        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            // Calls the protected On method declared on Control, which raises the event to its
            // handlers. The call is virtual, so a form's own override runs.
            typeof(Control).GetMethod(onEvent, Private).Invoke(control, new object[] { e });
        }

        public static string[] Texts(ListBox list)
        {
            // GetItemText gives the text the list shows for each item.
            return list.Items.Cast<object>().Select(list.GetItemText).ToArray();
        }

        public static string[] Formats(ListBox list)
        {
            // Each item must have a public SelectedFormat string property.
            return list.Items.Cast<object>().Select(item => (string)item.GetType().GetProperty("SelectedFormat").GetValue(item)).ToArray();
        }

        public static void Select(ListBox list, string text)
        {
            // A text not in the list gives -1, which clears the selection.
            list.SelectedIndex = Array.IndexOf(Texts(list), text);
        }

        public static void AddField(frmMain form, string name, string format = null)
        {
            Select(form.lstAvailableFields, name);
            // The format is selected after the field, because selecting the field fills the format
            // list.
            if (format != null) Select(form.lstDateFormat, format);
            form.btnAdd.PerformClick();
        }

        public static void AddSeparator(frmMain form, string name)
        {
            Select(form.lstMultiSeparators, name);
            form.btnAdd.PerformClick();
        }

        public static string NewFolder()
        {
            // A GUID without hyphens gives a fresh folder name under the temp folder, so tests
            // never share files.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
