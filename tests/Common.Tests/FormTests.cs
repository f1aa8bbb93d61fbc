using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CALDARIO.Common;
using Xunit;

namespace Common.Tests
{
    public class FormTests
    {
        [Fact]
        public void FormSingleInput_RefusesBlankAndExistingNamesAndWhatTheCallbackRejects()
        {
            using (FormSingleInput form = new FormSingleInput("New Group", "Group Name : ", "", new List<string> { "Engine" }))
            {
                form.ValidateInputCallback = (string input, out string error) =>
                {
                    error = input == "Bad" ? "Not allowed" : "";
                    return error == "";
                };
                form.Show();
                Button ok = form.Controls.OfType<Button>().First(b => b.Text == "OK");
                TextBox input = form.Controls.OfType<TextBox>().Single();

                foreach (string refused in new[] { "", "engine", "Bad" })
                {
                    input.Text = refused;
                    ok.PerformClick();
                    Assert.Equal(DialogResult.None, form.DialogResult);
                }

                input.Text = "Gearbox ";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("Gearbox", form.InputValue);
            }
        }

        [Fact]
        public void ProgressWindow_ClosesWhenTheWorkerEnds()
        {
            using (ProgressWindow window = new ProgressWindow())
            {
                window.Show();
                Thread worker = new Thread(() =>
                {
                    IProgressCallback callback = window;
                    callback.Begin(0, 3);
                    callback.SetText("working");
                    callback.Increment(1);
                    callback.End();
                });
                worker.Start();
                Stopwatch watch = Stopwatch.StartNew();
                while (!window.IsDisposed && watch.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                worker.Join();
                Assert.True(window.IsDisposed);
            }
        }
    }
}
