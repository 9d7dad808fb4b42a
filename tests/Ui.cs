using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using BrariVan.TechnicianClient.Example;
using Xunit.Sdk;

[assembly: BrariVan.Application.TechnicianClient.AddIn.Inventory.Tests.CloseOtherForms]

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory.Tests
{
    /// <summary>
    /// Runs the program on one UI thread, started once as the example starts it, and answers the
    /// dialogs that a step opens the way a user would.
    /// </summary>
    public static class Ui
    {
        private static readonly object Sync = new object();
        private static Thread _thread;
        private static Form _explorer;
        private static SynchronizationContext _context;
        private static Exception _unhandled;
        private static readonly System.Collections.Generic.List<System.Windows.Forms.Timer> Pending = new System.Collections.Generic.List<System.Windows.Forms.Timer>();

        /// <summary>The explorer of the running program.</summary>
        public static Form Explorer
        {
            get
            {
                Start();
                return _explorer;
            }
        }

        /// <summary>
        /// Runs a step on the UI thread and waits for it; its exception, or the first error of the
        /// message loop while it runs (which the host only reports), is rethrown here.
        /// </summary>
        public static void Run(Action step)
        {
            Start();
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                _context.Post(_ =>
                {
                    try
                    {
                        _unhandled = null;
                        step();
                        failure = _unhandled;
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                }, null);
                if (!done.WaitOne(TimeSpan.FromMinutes(2)))
                {
                    // Closes what the step left open, so that the UI thread comes back for the next step.
                    string open = string.Join(", ", OpenFormNames());
                    CloseOtherForms();
                    done.WaitOne(TimeSpan.FromSeconds(30));
                    throw new TimeoutException("The step did not end: " + open);
                }
            }
            if (failure != null)
            {
                throw new Exception("Step failed: " + failure.Message, failure);
            }
        }

        public static T Run<T>(Func<T> step)
        {
            T result = default(T);
            Run(() => { result = step(); });
            return result;
        }

        /// <summary>
        /// Answers the next form of type T that opens (a modal dialog included): the answer fills
        /// its controls and clicks its button. Call before the step that opens it.
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            Answer(f => f is T, f => answer((T)f));
        }

        /// <summary>Answers the next message box (or other form whose text contains the words) by clicking a button.</summary>
        public static void AnswerMessage(string buttonText)
        {
            Answer(f => f.GetType().Name.Contains("MessageBox"), f => Click(f, buttonText));
        }

        public static void Answer(Func<Form, bool> which, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            Form[] before = OpenForms();
            timer.Tick += (s, e) =>
            {
                Form form = OpenForms().FirstOrDefault(f => !before.Contains(f) && f.Visible && which(f));
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    Pending.Remove(timer);
                    answer(form);
                }
            };
            _context.Send(_ =>
            {
                Pending.Add(timer);
                timer.Start();
            }, null);
        }

        /// <summary>Clicks the button of the form whose text is the given one (ampersands aside).</summary>
        public static void Click(Control parent, string text)
        {
            Button button = Find<Button>(parent, b => b.Text.Replace("&", "") == text);
            if (button == null)
            {
                throw new InvalidOperationException("No button " + text + " on " + parent.Text);
            }
            button.PerformClick();
        }

        /// <summary>
        /// Double-clicks the point of the control as Windows does: each press goes to the window under the
        /// mouse at that moment, and the second is a double-click only if it lands on the window of the first.
        /// </summary>
        public static void DoubleClick(Control control, System.Drawing.Point point)
        {
            System.Drawing.Point screen = control.PointToScreen(point);
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            Control first = null;
            for (int click = 1; click <= 2; click++)
            {
                Control target = control;
                for (Control child; (child = target.GetChildAtPoint(target.PointToClient(screen), GetChildAtPointSkip.Invisible)) != null; target = child)
                {
                }
                System.Drawing.Point at = target.PointToClient(screen);
                IntPtr position = (IntPtr)((at.Y << 16) | (at.X & 0xFFFF));
                int down = click == 2 && target == first ? 0x0203 /* WM_LBUTTONDBLCLK */ : 0x0201 /* WM_LBUTTONDOWN */;
                wndProc.Invoke(target, new object[] { System.Windows.Forms.Message.Create(target.Handle, down, (IntPtr)1, position) });
                wndProc.Invoke(target, new object[] { System.Windows.Forms.Message.Create(target.Handle, 0x0202 /* WM_LBUTTONUP */, IntPtr.Zero, position) });
                first = target;
            }
        }

        /// <summary>
        /// Presses the key (modifiers included) in the control as the message loop hands on a key
        /// press, the form's shortcuts first; says whether the form took it.
        /// </summary>
        public static bool Press(Control control, Keys key)
        {
            System.Windows.Forms.Message press = System.Windows.Forms.Message.Create(control.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)(int)key, IntPtr.Zero);
            return control.PreProcessMessage(ref press);
        }

        public static T Find<T>(Control parent, Func<T, bool> which = null) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T found && (which == null || which(found)))
                {
                    return found;
                }
                T deeper = Find(child, which);
                if (deeper != null)
                {
                    return deeper;
                }
            }
            return null;
        }

        /// <summary>Closes every form but the explorer, the dialogs last opened first.</summary>
        public static void CloseOtherForms()
        {
            if (_context == null)
            {
                return;
            }
            _context.Post(_ =>
            {
                // An answer that no form took does not carry over to the next test.
                foreach (System.Windows.Forms.Timer timer in Pending)
                {
                    timer.Stop();
                    timer.Dispose();
                }
                Pending.Clear();
                foreach (Form form in Enumerable.Reverse(OpenForms()).Where(f => f != _explorer))
                {
                    if (form.Modal)
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                    form.Close();
                }
            }, null);
            Thread.Sleep(500);
        }

        /// <summary>Every control below the parent, depth first.</summary>
        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control deeper in AllControls(child))
                {
                    yield return deeper;
                }
            }
        }

        /// <summary>Every node of the tree, at any depth.</summary>
        public static IEnumerable<TreeListNode> Nodes(TreeList tree)
        {
            Stack<TreeListNode> open = new Stack<TreeListNode>(tree.Nodes);
            while (open.Count > 0)
            {
                TreeListNode node = open.Pop();
                yield return node;
                foreach (TreeListNode child in node.Nodes)
                {
                    open.Push(child);
                }
            }
        }

        private static Form[] OpenForms()
        {
            return System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray();
        }

        private static string[] OpenFormNames()
        {
            return OpenForms().Select(f => f.GetType().Name + " '" + f.Text + "'").ToArray();
        }

        private static void Stop()
        {
            if (_context != null && _thread.IsAlive)
            {
                _context.Post(_ => System.Windows.Forms.Application.ExitThread(), null);
                _thread.Join(TimeSpan.FromSeconds(10));
            }
        }

        private static void Start()
        {
            lock (Sync)
            {
                if (_thread != null)
                {
                    return;
                }
                Exception failure = null;
                using (ManualResetEvent started = new ManualResetEvent(false))
                {
                    _thread = new Thread(() =>
                    {
                        // As the host does: an error in the message loop is reported, and the program goes on.
                        System.Windows.Forms.Application.ThreadException += (s, e) =>
                        {
                            Console.WriteLine("Unhandled on the UI thread: " + e.Exception);
                            _unhandled = _unhandled ?? e.Exception;
                        };
                        try
                        {
                            _explorer = TechnicianClientHost.Start();
                            _explorer.Show();
                            _context = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
                            SynchronizationContext.SetSynchronizationContext(_context);
                        }
                        catch (Exception e)
                        {
                            failure = e;
                        }
                        started.Set();
                        if (failure == null)
                        {
                            System.Windows.Forms.Application.Run();
                        }
                    });
                    AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop();
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
                    _thread.SetApartmentState(ApartmentState.STA);
                    _thread.IsBackground = true;
                    _thread.Start();
                    started.WaitOne();
                }
                if (failure != null)
                {
                    throw new Exception("The program did not start: " + failure.Message, failure);
                }
            }
        }
    }

    /// <summary>After each test, closes what the test left open.</summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class CloseOtherFormsAttribute : BeforeAfterTestAttribute
    {
        public override void After(MethodInfo methodUnderTest)
        {
            Ui.CloseOtherForms();
        }
    }
}
