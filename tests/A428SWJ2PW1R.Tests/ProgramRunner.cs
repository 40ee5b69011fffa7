/*
 * Runs the program's own entry point on a dedicated STA thread, which gives WinForms its message
 * loop. It waits until MainForm has finished starting and then exposes the first MDI child. Tests
 * reach controls through Ui and Call, which Invoke onto the main form's thread. They read private
 * members by reflection. WaitFor polls a condition every 50 ms until a timeout. appinfo.xml is
 * replaced before each start, so only one runner may be alive at a time. Dispose closes extra
 * forms and the main form, then waits for the thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TelroZo;
using TelroZo.Forms;

namespace A428SWJ2PW1R.Tests
{
    /// <summary>
    /// プログラム自身の Main を UI スレッドで起動し、終了させるテスト用の起動係
    /// </summary>
    public sealed class ProgramRunner : IDisposable
    {
        public static readonly string AppInfoPath = Path.Combine(Application.StartupPath, "appinfo.xml");
        private readonly Thread mThread;
        public MainForm Main { get; private set; }
        public FormA428SWJ2PW1R Child { get; private set; }

        /// <param name="strAppInfo">起動前に置く appinfo.xml の内容(null:置かない)</param>
        public ProgramRunner(string strAppInfo)
        {
            // Any file left from an earlier start is removed first. This way a null argument
            // really starts the program without appinfo.xml.
            File.Delete(AppInfoPath);
            if (null != strAppInfo)
            {
                File.WriteAllText(AppInfoPath, strAppInfo);
            }
            // Invoking with null arguments requires an entry point that takes no parameters.
            MethodInfo main = typeof(MainForm).Assembly.EntryPoint;
            mThread = new Thread(() => main.Invoke(null, null));
            // The apartment state must be set before Start. WinForms needs STA for its dialogs.
            mThread.SetApartmentState(ApartmentState.STA);
            mThread.Start();
            WaitFor(() =>
            {
                Main = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
                // IsHandleCreated is checked first, because Invoke needs a handle. The enabled
                // Load CSV menu item is taken as the sign that startup has finished.
                return null != Main && Main.IsHandleCreated && (bool)Main.Invoke(new Func<bool>(() => Main.loadCSVToolStripMenuItem.Enabled));
            }, "MainForm");
            // DoEvents runs pending messages on the UI thread, so the MDI child exists before
            // MdiChildren is read.
            Ui(() => Application.DoEvents());
            Child = (FormA428SWJ2PW1R)Ui(() => Main.MdiChildren[0]);
        }

        /// <summary>既定の appinfo.xml をボタン確認メッセージなしにしたもの</summary>
        public static string AppInfoNoButtonMessage(string strCrcEnable = "0")
        {
            using (Stream st = typeof(MainForm).Assembly.GetManifestResourceStream("A428SWJ2PW1R.xml.appinfo.xml"))
            using (StreamReader sr = new StreamReader(st))
            {
                // The replacements match the exact text with its closing '<', so they only change
                // a value of 0. For example, "<CRCENABLE>0<" with "1" becomes "<CRCENABLE>1<".
                return sr.ReadToEnd().Replace("<BUTTONMSGDISABLE>0<", "<BUTTONMSGDISABLE>1<")
                    .Replace("<CRCENABLE>0<", "<CRCENABLE>" + strCrcEnable + "<");
            }
        }

        /// <summary>UI スレッドで実行</summary>
        public T Ui<T>(Func<T> func)
        {
            // Invoke blocks until the delegate has run on the UI thread, and an exception it
            // throws is rethrown on the caller.
            return (T)Main.Invoke(func);
        }
        public void Ui(Action action)
        {
            Main.Invoke(action);
        }

        /// <summary>private メソッドを UI スレッドで呼ぶ(ボタンのクリックハンドラなど)</summary>
        public object Call(object target, string strMethod, params object[] args)
        {
            // The method is looked up by name alone. A name with overloads makes GetMethod throw,
            // and a missing one leaves mi null.
            MethodInfo mi = target.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return Ui(() => mi.Invoke(target, args));
        }

        /// <summary>private フィールドの値</summary>
        public static T Field<T>(object target, string strField)
        {
            return (T)target.GetType().GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>表示されたメッセージボックスの文言を取り、OK(はい)で閉じる</summary>
        public string TakeMessageBox(int iTimeoutMs = 20000)
        {
            Form box = null;
            // The box is found by its internal form type name. Its text and button set come from
            // private fields.
            WaitFor(() => null != (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => "MessageBoxForm" == f.GetType().Name)), "MessageBox", iTimeoutMs);
            string strText = Field<string>(box, "msgbox_text");
            MessageBoxButtons buttons = Field<MessageBoxButtons>(box, "msgbox_buttons");
            // For Yes/No and Yes/No/Cancel boxes the Yes handler is clicked, and for every other
            // button set the OK handler. Confirmations are therefore always accepted.
            MethodInfo click = box.GetType().GetMethod((MessageBoxButtons.YesNo == buttons || MessageBoxButtons.YesNoCancel == buttons) ? "YesClick" : "OkClick",
                BindingFlags.Instance | BindingFlags.NonPublic);
            box.Invoke(new Action(() => click.Invoke(box, new object[] { null, EventArgs.Empty })));
            // Waiting until the box has left OpenForms stops a following TakeMessageBox from
            // finding the same box again.
            WaitFor(() => !Application.OpenForms.Cast<Form>().Contains(box), "MessageBox close");
            return strText;
        }

        /// <summary>開いたフォーム(モーダルを含む)を待つ</summary>
        public static T WaitForm<T>() where T : Form
        {
            T form = null;
            // A modal form counts only once it has a handle and is visible, so tests can Invoke on
            // it safely.
            WaitFor(() => null != (form = Application.OpenForms.OfType<T>().FirstOrDefault()) && form.IsHandleCreated && form.Visible, typeof(T).Name);
            return form;
        }

        public static void WaitFor(Func<bool> cond, string strWhat, int iTimeoutMs = 20000)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(iTimeoutMs);
            // The deadline is checked only after the condition fails, so a condition that holds at
            // the deadline still passes. On timeout the exception message is strWhat.
            while (!Try(cond))
            {
                if (DateTime.Now > dtEnd)
                {
                    throw new TimeoutException(strWhat);
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>UI スレッドが一覧を変えている最中の列挙は false として待ち直す</summary>
        private static bool Try(Func<bool> cond)
        {
            try
            {
                return cond();
            }
            catch (InvalidOperationException)
            {
                // Only InvalidOperationException is swallowed, and any other exception from the
                // condition propagates out of WaitFor.
                return false;
            }
        }

        public void Dispose()
        {
            if (null != Main)
            {
                // 子画面から開いた画面も UI スレッドで閉じてから終了する
                Ui(() =>
                {
                    // ToList takes a snapshot, because disposing forms changes OpenForms during
                    // the loop. MDI children and Main are left out, since closing Main takes them
                    // down with it.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Main && !f.IsMdiChild).ToList())
                    {
                        form.TopMost = false;
                        form.Dispose();
                    }
                    Main.Close();
                });
            }
            // Join waits at most 20 seconds and does not throw if the thread is still running.
            mThread.Join(20000);
        }
    }
}
