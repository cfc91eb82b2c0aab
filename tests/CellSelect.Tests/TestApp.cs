using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CellSelect.Business;
using CellSelect.Datas;
using Xunit;

namespace CellSelect.Tests
{
    /// <summary>
    /// Starts the program as EntryBusiness does once its start-up dialogs are past, and answers the
    /// dialogs that a job opens, as a user would.
    /// </summary>
    static class TestApp
    {
        /// <summary>
        /// Points the per-user folder (Mono takes %LOCALAPPDATA% from XDG_DATA_HOME) at a new temp
        /// folder until disposed, so the user's real files are not touched.
        /// </summary>
        public sealed class TempUserFolder : IDisposable
        {
            readonly string _old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());

            public TempUserFolder()
            {
                System.IO.Directory.CreateDirectory(Path);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path);
            }

            public void Dispose()
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", _old);
            }
        }

        public static MainFormControlsBusiness Start(AppMode appMode)
        {
            WebStub.EnsureStarted();
            var storage = new Storage();
            var status = new Status { AppMode = appMode };
            Assert.True(new EnvFileReadBusiness().ReadDataFiles(storage, status));
            EnvDataBusiness.UserEnvDataToStatus(storage.UserEnvData, status);
            return new MainFormControlsBusiness(storage, status);
        }

        /// <summary>Answers a user would give: the guide read through, no to questions, a window closed.</summary>
        public static DialogResult Usual(Form f)
        {
            return f is MainForm ? DialogResult.None : f is GuideForm ? DialogResult.OK : DialogResult.No;
        }

        /// <summary>
        /// Runs action; each form that it shows is answered in turn by the next of answers, the last
        /// answering all the rest (a modal form gets the DialogResult, another form is closed).
        /// Returns what was seen: a message box's text, or another form's type name.
        /// </summary>
        public static List<string> Answer(Action action, params Func<Form, DialogResult>[] answers)
        {
            var seen = new List<string>();
            var done = new HashSet<Form>();
            var queue = new Queue<Func<Form, DialogResult>>(answers);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => !done.Contains(f)).ToList())
                {
                    done.Add(f);
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                    seen.Add(text as string ?? f.GetType().Name);
                    var result = (queue.Count > 1 ? queue.Dequeue() : queue.Peek())(f);
                    if (f.Modal)
                        f.DialogResult = result;
                    else
                        f.BeginInvoke(new Action(f.Close));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }
    }
}
