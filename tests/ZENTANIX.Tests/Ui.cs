using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using JCommon;

namespace ZENTANIX.Tests
{
    // Drives the program as a user would: MainFrm's private handlers by reflection, and the modal dialogs they open.
    static class Ui
    {
        /// <summary>
        /// Static is included because Glob's ViewMng fields and MainFrm.m_Dict are static.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly List<System.Windows.Forms.Timer> s_Timers = new List<System.Windows.Forms.Timer>();
        /// <summary>
        /// This list is filled on timer ticks and thrown by Stop, after cleanup, so a failing test
        /// still leaves nothing hooked for the next one.
        /// </summary>
        static readonly List<string> s_Unexpected = new List<string>();

        // The program as started from its exe: editors of earlier MainFrms (other tests) leave Glob's channels, then MainFrm is shown.
        public static MainFrm Start()
        {
            Unhook();
            s_Unexpected.Clear();
            // a message box or dialog nobody waits for is closed and fails the test instead of hanging it
            Every(f => f.GetType().Name == "MessageBoxForm", f => s_Unexpected.Add((string)Get(f, "msgbox_text")), 3000, DialogResult.OK, false);
            Every(f => true, f => s_Unexpected.Add(f.GetType().Name + " left open"), 10000, DialogResult.Cancel, false);
            MainFrm frm = new MainFrm();
            frm.Show();
            Pump();
            return frm;
        }

        public static void Stop(MainFrm frm)
        {
            // The timers are disposed first, so none of them closes a dialog of the next test.
            foreach (System.Windows.Forms.Timer t in s_Timers) t.Dispose();
            s_Timers.Clear();
            frm.Dispose();
            Unhook();
            if (s_Unexpected.Count > 0) throw new Exception("Unexpected message: " + string.Join(" | ", s_Unexpected));
        }

        internal static void Unhook()
        {
            foreach (FieldInfo f in typeof(Glob).GetFields(Any))
            {
                if (f.FieldType == typeof(ViewMng)) Unhook((ViewMng)f.GetValue(null));
            }
            Unhook(ViewMng.GetInstance());
            ((IDictionary)typeof(MainFrm).GetField("m_Dict", Any).GetValue(null)).Clear();
        }

        static void Unhook(ViewMng mng)
        {
            FieldInfo fi = typeof(ViewMng).GetField("ViewElementChanged", Any);
            Delegate d = (Delegate)fi.GetValue(mng);
            foreach (Delegate h in d == null ? new Delegate[0] : d.GetInvocationList())
            {
                // Only handlers whose target is a Control are removed, which drops those of forms;
                // any other subscriber stays.
                if (h.Target is Control) d = Delegate.Remove(d, h);
            }
            // Delegates are immutable, so the reduced list, which is null once all handlers are
            // removed, has to be stored back.
            fi.SetValue(mng, d);
        }

        // the UI language switched as MainFrm.ChangeLanguage does it
        public static void ChangeLanguage(string lang)
        {
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
            typeof(MainFrm).GetField("m_CurrResType", Any).SetValue(null, lang);
            Glob.ReloadResource(lang);
            Glob.m_LangMnt.DoChange(lang);
        }

        public static void Pump()
        {
            // A fixed five passes with short sleeps let posted messages, and the messages they
            // post in turn, be handled; it does not wait for idle.
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        static FieldInfo Field(Type t, string name)
        {
            // This climbs to base types, since GetField does not return private fields declared in
            // a base class.
            return t.GetField(name, Any) ?? Field(t.BaseType, name);
        }

        public static object Get(object o, string field)
        {
            return Field(o.GetType(), field).GetValue(o);
        }

        public static T Get<T>(object o, string field)
        {
            return (T)Get(o, field);
        }

        public static object Call(object o, string method, params object[] args)
        {
            try
            {
                // Declared methods are looked up level by level, so the most derived match wins;
                // the match is by name and argument count only.
                for (Type t = o.GetType(); ; t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(Any | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == method && m.GetParameters().Length == args.Length) return m.Invoke(o, args);
                    }
                }
            }
            catch (TargetInvocationException e)
            {
                // Rethrowing the inner exception makes the test see the handler's own exception
                // rather than the reflection wrapper.
                throw e.InnerException;
            }
        }

        // Click(frm, "OpenFile") or Click(frm, "menuItemClicked", "menuMessage"): the handler with its sender field, then pump.
        public static void Click(object o, string handler, string senderField = null)
        {
            Call(o, handler, senderField == null ? null : Get(o, senderField), EventArgs.Empty);
            Pump();
        }

        // Each (or, once, the next) modal dialog that `match` takes and has been open `ms` gets `act`; still open, it closes with `result`.
        static void Every(Predicate<Form> match, Action<Form> act, int ms, DialogResult result, bool once)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal || !f.Visible || !match(f)) continue;
                    // The wait is timed from the first tick that sees the form, not from when it
                    // opened, so it can run up to a tick late.
                    if (!seen.ContainsKey(f)) seen[f] = DateTime.Now;
                    if ((DateTime.Now - seen[f]).TotalMilliseconds < ms) continue;
                    // The timer is stopped before `act`, so a later tick cannot take a second
                    // form; it stays in s_Timers so Stop disposes it.
                    if (once) t.Stop();
                    act(f);
                    // `act` may already have closed the form; setting DialogResult on a modal form
                    // closes it.
                    if (f.Visible) f.DialogResult = result;
                    // At most one form is handled per tick.
                    return;
                }
            };
            s_Timers.Add(t);
            t.Start();
        }

        public static void OnDialog<T>(Action<T> act, DialogResult result = DialogResult.OK) where T : Form
        {
            Every(f => f is T, f => act((T)f), 0, result, true);
        }

        // The text of the next message box, answered with `result`.
        public static Func<string> OnMessage(DialogResult result = DialogResult.OK)
        {
            string text = null;
            Every(f => f.GetType().Name == "MessageBoxForm", f => text = (string)Get(f, "msgbox_text"), 0, result, true);
            // The text is set only once the box appears, so the function must be called after the
            // action that raises it.
            return () => text;
        }

        // The next Open/Save file dialog (Mono's own) takes `file`.
        public static void OnFileDialog(string file)
        {
            Every(f => f.GetType().Name == "DialogForm", f =>
            {
                // Mono's file dialog is a DialogForm whose "owner" field holds the FileDialog with
                // the file name box.
                object dlg = Get(f, "owner");
                ((ComboBox)Get(dlg, "fileNameComboBox")).Text = file;
                Call(dlg, "OnClickOpenSaveButton", null, EventArgs.Empty);
            }, 0, DialogResult.OK, true);
        }

        [DllImport("libX11")]
        static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

        // The MDI child that the screen shows in front: the last of the MDI area's X windows (bottom to top) that is one.
        public static Form FrontChild(Form mdiParent)
        {
            Type hwnd = Type.GetType("System.Windows.Forms.Hwnd, System.Windows.Forms");
            IntPtr display = (IntPtr)Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms").GetField("DisplayHandle", Any).GetValue(null);
            IntPtr root, parent, children;
            int count;
            // XQueryTree lists the child windows in stacking order, from bottom to top.
            XQueryTree(display, mdiParent.Controls.OfType<MdiClient>().First().Handle, out root, out parent, out children, out count);
            Form front = null;
            for (int i = 0; i < count; i++)
            {
                IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                // Later matches replace earlier ones, so the topmost visible MDI child wins; the
                // result is null if none of the windows is one.
                front = mdiParent.MdiChildren.FirstOrDefault(f => f.Visible && (IntPtr)hwnd.GetProperty("WholeWindow").GetValue(hwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { f.Handle })) == window) ?? front;
            }
            return front;
        }
    }
}
