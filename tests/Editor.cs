/*
 * Drives the editor form in tests: Editor shows a Form1, reaches its private fields and handlers
 * by reflection and plays drops, clicks, grid edits and Delete through them, while Dialogs answers
 * the modal windows those actions open by polling the open forms on a timer. Each Editor gets its
 * own temporary folder, deleted on Dispose. Tests run one at a time, as Dialogs looks at every
 * open form of the process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using invoke_AMTGuiEditor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace invoke_AMTGuiEditor.Tests
{
    /// <summary>
    /// Form1 shown as Main shows it, with the user's gestures played through its own handlers.
    /// </summary>
    public class Editor : IDisposable
    {
        /// <summary>
        /// Private and protected instance members are how Field, Call and Click reach Form1's
        /// controls and handlers.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly Form1 Form = new Form1();
        /// <summary>
        /// A GUID without dashes makes each editor's folder unique, so files saved by one test
        /// never meet another's.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "amtgui-" + Guid.NewGuid().ToString("N"));

        public Editor()
        {
            Directory.CreateDirectory(Folder);
            Form.Show();
            // Handles the messages that showing the form queued before a test acts.
            Application.DoEvents();
        }

        public T Field<T>(string name) { return (T)typeof(Form1).GetField(name, Hidden).GetValue(Form); }

        public static T Field<T>(object owner, string name) { return (T)owner.GetType().GetField(name, Hidden).GetValue(owner); }

        public void Call(string handler, params object[] args)
        {
            // Reflection wraps a handler's exception in TargetInvocationException; rethrowing the
            // inner one through ExceptionDispatchInfo keeps its own stack trace for the test.
            try { typeof(Form1).GetMethod(handler, Hidden).Invoke(Form, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        public void Menu(string handler) { Call(handler, Form, EventArgs.Empty); }

        public Panel Canvas { get { return Field<Panel>("pnlForm"); } }
        public PropertyGrid Grid { get { return Field<PropertyGrid>("propertyGrid1"); } }
        public Panel ScriptPanel { get { return Field<Panel>("pnlPsScriptEdit"); } }
        public formProperties Window { get { return Field<formProperties>("formProperties"); } }
        /// <summary>
        /// Cast throws if the canvas ever holds a control that is not a ctrlBase.
        /// </summary>
        public List<ctrlBase> Placed { get { return Canvas.Controls.Cast<ctrlBase>().ToList(); } }
        public List<string> VariableNames { get { return Field<variableManager>("variableManager").Variables.Select(v => v.VariableName).ToList(); } }

        /// <summary>
        /// Drops the palette item with this caption at a canvas point, carrying its Tag as the
        /// palette's drag does, and returns the control it placed, if any.
        /// </summary>
        public ctrlBase Drop(string caption, int x = 100, int y = 100)
        {
            int before = Canvas.Controls.Count;
            ListViewItem item = Field<ListView>("lvCommands").Items.Cast<ListViewItem>().Single(i => i.Text == caption);
            Point screen = Canvas.PointToScreen(new Point(x, y));
            // The handler gets screen coordinates as from a real drag, so the canvas point is
            // converted with PointToScreen first.
            Call("pnlForm_DragDrop", Canvas, new DragEventArgs(new DataObject(item.Tag), 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.Copy));
            // Only a grown control count means a placement; the new control is the last one added.
            return Canvas.Controls.Count > before ? Placed.Last() : null;
        }

        public static void Click(Control target)
        {
            // OnClick is protected, so it is invoked by reflection to raise Click without mouse
            // input; DoEvents then runs what the handlers posted.
            typeof(Control).GetMethod("OnClick", Hidden).Invoke(target, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Sets a property in the grid as its own editors do, raising PropertyValueChanged.
        /// </summary>
        public void Edit(string label, object value)
        {
            GridItem root = Grid.SelectedGridItem;
            // Climbing to the root lets the search cover every category, not just the selected
            // item's.
            while (root.Parent != null) { root = root.Parent; }
            GridItem item = Flatten(root).First(i => i.Label == label);
            object[] args = { value, null };
            // After the call, the second slot of args holds what SetValue reported, which becomes
            // the failure message when it returns false.
            Assert.True((bool)item.GetType().GetMethod("SetValue").Invoke(item, args), label + ": " + args[1]);
            Application.DoEvents();
        }

        static IEnumerable<GridItem> Flatten(GridItem item)
        {
            // Property items are leaves; categories and the root are expanded into their children.
            if (item.GridItemType == GridItemType.Property) { return new[] { item }; }
            return item.GridItems.Cast<GridItem>().SelectMany(Flatten);
        }

        public void PressDelete() { Call("Form1_KeyDown", Form, new KeyEventArgs(Keys.Delete)); }

        public void Dispose()
        {
            // A message box raised while the form is disposed is answered No.
            Dialogs.Answer("No", null, () => Form.Dispose());
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while an action runs, as a user would: a message box
    /// with the button captioned answer (or its only button), a file dialog with fileName, any
    /// other form with its AcceptButton, after inspect has looked at it. Returns what each message
    /// box said.
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Answer(string answer, string fileName, Action action, Action<Form> inspect = null)
        {
            List<string> said = new List<string>();
            // Forms already open are skipped, and each answered dialog joins this set so it is
            // handled only once.
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A Forms timer ticks on the UI thread inside the modal dialog's message loop, so it
            // can act while ShowDialog blocks the action.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                if (dialog == null) { return; }
                before.Add(dialog);
                List<Control> parts = dialog.Controls.Cast<Control>().ToList();
                // A message box is told apart from other dialogs by this private field.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    said.Add((string)text.GetValue(dialog));
                    (parts.OfType<Button>().FirstOrDefault(b => b.Text == answer) ?? parts.OfType<Button>().Single()).PerformClick();
                }
                else if (parts.OfType<ComboBox>().Any(c => c.DropDownStyle == ComboBoxStyle.DropDown))
                {
                    // A file dialog is recognised by its editable combo box, where the file name
                    // is typed.
                    parts.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                    parts.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
                else
                {
                    if (inspect != null) { inspect(dialog); }
                    ((Button)dialog.AcceptButton).PerformClick();
                }
            };
            timer.Start();
            // The timer is disposed even when the action throws.
            try { action(); }
            finally { timer.Dispose(); }
            return said;
        }
    }
}
