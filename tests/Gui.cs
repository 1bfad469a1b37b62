using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Translator;

/// <summary>
/// What the tests of the program's windows do as a user would: start it, click, answer dialogs.
/// </summary>
static class Gui
{
    /// <summary>
    /// The stand-in browser of stubs/, which logs its arguments to STUB_BROWSER_LOG.
    /// </summary>
    public static readonly string Browser = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Child.Exe), "../../../../stubs/browser"));

    public static void WriteCounter(string starts)
    {
        string file = new Options().GetFullCounterFileName();
        Directory.CreateDirectory(new FileInfo(file).Directory.FullName);
        File.WriteAllText(file, starts);
    }

    /// <summary>
    /// Shows a new main window as Program.Main does; a counter of earlier starts, when given,
    /// is written first.
    /// </summary>
    public static FormMain StartMain(string starts = "5")
    {
        if (starts != null)
        {
            WriteCounter(starts);
        }
        FormMain main = new FormMain();
        main.Show();
        Application.DoEvents();
        return main;
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    public static void Click(object form, string button)
    {
        Get<Button>(form, button).PerformClick();
        Application.DoEvents();
    }

    /// <summary>
    /// Raises a protected On... event method of a control, as its window would.
    /// </summary>
    public static void Raise(Control control, string method, EventArgs e)
    {
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        Application.DoEvents();
    }

    public static GridItem Row(PropertyGrid grid, string label)
    {
        GridItem root = grid.SelectedGridItem;
        while (root.Parent != null)
        {
            root = root.Parent;
        }
        foreach (GridItem category in root.GridItems)
        {
            foreach (GridItem row in category.GridItems)
            {
                if (row.Label == label)
                {
                    return row;
                }
            }
        }
        throw new ArgumentException("No row " + label);
    }

    /// <summary>
    /// Enters a value in the grid's row with that label, as the grid does when an edit ends.
    /// </summary>
    public static void Enter(PropertyGrid grid, string label, object value)
    {
        GridItem row = Row(grid, label);
        object old = row.Value;
        row.PropertyDescriptor.SetValue(grid.SelectedObject, value);
        typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new PropertyValueChangedEventArgs(row, old) });
        Application.DoEvents();
    }

    /// <summary>
    /// Opens the tray menu as a right click does and clicks its item.
    /// </summary>
    public static void Tray(FormMain main, string item)
    {
        ContextMenuStrip tray = Get<ContextMenuStrip>(main, "contextMenuStrip1");
        tray.Show(0, 0);
        tray.Items[item].PerformClick();
        Application.DoEvents();
    }

    /// <summary>
    /// Presses keys on the display as a user would, with the pointer over the form, and lets
    /// the program handle them.
    /// </summary>
    public static void Press(Form form, string keys)
    {
        System.Drawing.Rectangle bounds = form.Bounds;
        System.Diagnostics.Process.Start("xdotool", "mousemove " + (bounds.X + bounds.Width / 2) + " " + (bounds.Y + bounds.Height / 2) + " key " + keys).WaitForExit();
        for (int i = 0; i < 20; i++)
        {
            Application.DoEvents();
            Thread.Sleep(25);
        }
    }

    /// <summary>
    /// Once a form that matches shows, acts on it and closes it (unless the action did); the
    /// returned list holds the forms seen.
    /// </summary>
    public static List<Form> WhenShown(Func<Form, bool> match, Action<Form> act)
    {
        List<Form> seen = new List<Form>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Visible && match(form))
                {
                    timer.Stop();
                    seen.Add(form);
                    act(form);
                    if (form.Visible)
                    {
                        form.Close();
                    }
                    return;
                }
            }
        };
        timer.Start();
        return seen;
    }

    public static List<Form> OnDialog<T>(Action<T> act = null) where T : Form
    {
        return WhenShown(form => form is T, form => { if (act != null) act((T)form); });
    }

    /// <summary>
    /// Answers the next file dialog with that path.
    /// </summary>
    public static List<Form> ChooseFile(string path)
    {
        return WhenShown(form => form.GetType().Name == "DialogForm", form =>
        {
            form.ActiveControl.Text = path;
            ((Button)form.AcceptButton).PerformClick();
        });
    }

    /// <summary>
    /// The calls that the stand-in browser logged, once there are that many (or after 10 s).
    /// </summary>
    public static string[] BrowserCalls(int count)
    {
        string log = Environment.GetEnvironmentVariable("STUB_BROWSER_LOG");
        string[] lines = new string[0];
        for (int i = 0; i < 200 && lines.Length < count; i++)
        {
            Thread.Sleep(50);
            lines = File.Exists(log) ? File.ReadAllLines(log) : lines;
        }
        return lines;
    }
}
