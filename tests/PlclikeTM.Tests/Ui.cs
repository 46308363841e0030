/*
 * Gives tests the main form built as Program.Main builds it, a way to run the message loop on the
 * test thread, and reflection access to private members. The assembly attribute turns off parallel
 * test runs, so tests never share Application.OpenForms or the message loop at once.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PlclikeTM;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PlclikeTM.Tests
{
    /// <summary>
    /// テスト用: フォームの生成(Program.Main と同じ new frmPLC())と非公開メンバーへのアクセス
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Instance and static, public and non-public, so private controls and handlers can be
        /// reached by name.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>フォームを生成・表示し、Shown の処理が終わるまでメッセージを回す</summary>
        public static frmPLC Start()
        {
            frmPLC f = new frmPLC();
            f.Show();
            // 300 ms of message processing lets the Shown handling finish before the test inspects
            // the form.
            Pump(300);
            return f;
        }

        /// <summary>メッセージを指定時間処理する</summary>
        public static void Pump(int iMilliseconds)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(iMilliseconds);
            // do-while runs DoEvents at least once, even for a time of 0.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < dtEnd);
        }

        /// <summary>条件が満たされるまで(最大5秒)メッセージを回す</summary>
        public static bool WaitFor(Func<bool> fCheck)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(5);
            // The condition is checked before any wait, so an already true condition returns at
            // once; after 5 s it returns false.
            while (!fCheck())
            {
                if (DateTime.Now > dtEnd) return false;
                Pump(20);
            }
            return true;
        }

        public static T Get<T>(object o, string sName)
        {
            Type t = o.GetType();
            FieldInfo fi = t.GetField(sName, All);
            // Fields are tried first; a name matching neither a field nor a property makes the
            // property lookup throw.
            if (fi != null) return (T)fi.GetValue(o);
            return (T)t.GetProperty(sName, All).GetValue(o);
        }

        public static void Set(object o, string sName, object value)
        {
            o.GetType().GetField(sName, All).SetValue(o, value);
        }

        public static object Call(object o, string sName, params object[] args)
        {
            try
            {
                foreach (MethodInfo mi in o.GetType().GetMethods(All))
                {
                    // The first method with this name and parameter count wins, with no check on
                    // parameter types, so overloads of equal length are not told apart.
                    if (mi.Name == sName && mi.GetParameters().Length == args.Length) return mi.Invoke(o, args);
                }
            }
            catch (TargetInvocationException ex)
            {
                // The handler's own exception is rethrown in place of the reflection wrapper, so
                // tests see the real failure.
                throw ex.InnerException;
            }
            throw new MissingMethodException(sName);
        }

        /// <summary>フォームを閉じる(終了処理を含む)</summary>
        public static void Close(frmPLC f)
        {
            f.Close();
            f.Dispose();
            // Processes the messages left by closing and disposing the form before the next test
            // starts.
            Pump(50);
        }
    }
}
