/*
 * Drives shared form controls through their public inputs in a shown window, then checks the state
 * they leave behind. The tests cover a single-input dialog's validation, an editable list box's
 * in-place editor, and a progress window closed from a worker thread. Each form is shown first so
 * its controls exist with handles. Behaviour is triggered by PerformClick or by calling protected
 * key handlers directly, so no real keyboard or mouse input is involved.
 */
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
                // The callback runs alongside the dialog's own checks. It sets the error only for
                // exactly "Bad" and accepts whenever the error stays empty.
                form.ValidateInputCallback = (string input, out string error) =>
                {
                    error = input == "Bad" ? "Not allowed" : "";
                    return error == "";
                };
                form.Show();
                // Both lookups search only top-level controls, so they expect one TextBox and a
                // button whose text is exactly "OK".
                Button ok = form.Controls.OfType<Button>().First(b => b.Text == "OK");
                TextBox input = form.Controls.OfType<TextBox>().Single();

                // The three values cover blank input, "engine" clashing with the existing "Engine"
                // despite the different case, and the callback's refusal. Each one leaves
                // DialogResult at None, so the dialog stays open.
                foreach (string refused in new[] { "", "engine", "Bad" })
                {
                    input.Text = refused;
                    ok.PerformClick();
                    Assert.Equal(DialogResult.None, form.DialogResult);
                }

                // The trailing space shows that accepted input is trimmed: "Gearbox " is read back
                // as "Gearbox".
                input.Text = "Gearbox ";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("Gearbox", form.InputValue);
            }
        }

        private class KeyedListBox : EditableListBox
        {
            /// <summary>
            /// Sends a key straight to the protected OnKeyDown, so the test needs neither focus nor
            /// a message loop.
            /// </summary>
            public void Press(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        private static void Enter(TextBox editor, string text)
        {
            editor.Text = text;
            // OnKeyDown is protected on TextBox, so it is reached through reflection. The Enter
            // key is what commits the editor's text.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(editor, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        [Fact]
        public void EditableListBox_AddsAndEditsItemsKeepingThemUnique()
        {
            using (Form form = new Form())
            {
                KeyedListBox list = new KeyedListBox { AllowNew = true, UniqueValues = true };
                list.Items.AddRange(new object[] { "L001", "L002" });
                form.Controls.Add(list);
                form.Show();
                TextBox editor = list.Controls.OfType<TextBox>().Single();

                // Trace: Insert then "L003" appends a third item. F2 on item 0 then "L002" repeats
                // item 1, and Insert then "L001" repeats item 0. With UniqueValues both repeats
                // are refused, so only L003 is added.
                list.Press(Keys.Insert);
                Enter(editor, "L003");
                list.SelectedIndex = 0;
                list.Press(Keys.F2);
                Enter(editor, "L002");
                list.Press(Keys.Insert);
                Enter(editor, "L001");

                Assert.Equal(new[] { "L001", "L002", "L003" }, list.Items.Cast<string>());
                // Every commit, refused or not, must leave the editor hidden again.
                Assert.False(editor.Visible);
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
                    // The worker reaches the window only through IProgressCallback, and every call
                    // is made off the UI thread.
                    IProgressCallback callback = window;
                    callback.Begin(0, 3);
                    callback.SetText("working");
                    callback.Increment(1);
                    callback.End();
                });
                worker.Start();
                Stopwatch watch = Stopwatch.StartNew();
                // Pumps messages so work sent from the worker can run on this thread. The loop
                // ends when End has disposed the window, or after 5 seconds, in which case the
                // assertion fails rather than hangs.
                while (!window.IsDisposed && watch.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // Join makes sure the worker's calls have all returned before the result is
                // checked.
                worker.Join();
                Assert.True(window.IsDisposed);
            }
        }
    }
}
