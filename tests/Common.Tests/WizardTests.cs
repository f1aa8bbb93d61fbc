/*
 * Checks the two wizard implementations by clicking their buttons and reading which step or page
 * is visible. The step-based control is steered through NextButtonClick, whose args can redirect
 * to another index. The page-based form is steered by pages that override activation and Next and
 * return a target page name. Back is expected to retrace the pages actually visited, not simply
 * step down one index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using WizardBase;
using Xunit;

namespace Common.Tests
{
    public class WizardTests
    {
        private static Button FindButton(Control parent, string text)
        {
            // Mnemonic '&' markers are stripped, so "&Next >" matches "Next >".
            return parent.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == text);
        }

        [Fact]
        public void WizardControl_NextRaisesEventOnStepLeftAndFollowsNextStepIndex()
        {
            using (Form form = new Form())
            {
                WizardControl wizard = new WizardControl { Dock = DockStyle.Fill };
                // Steps: 0 is the start, 1 and 2 are intermediate, and 3 is the finish.
                for (int i = 0; i < 4; i++)
                    wizard.WizardSteps.Add(i == 0 ? (WizardStep)new StartStep() : i == 3 ? new FinishStep() : new IntermediateStep());
                form.Controls.Add(wizard);
                form.Show();

                List<int> left = new List<int>();
                int finished = 0;
                // Records the index being left and sends step 0 on to 2, skipping 1.
                wizard.NextButtonClick += (sender, args) =>
                {
                    left.Add(wizard.CurrentStepIndex);
                    if (wizard.CurrentStepIndex == 0)
                        args.NextStepIndex = 2;
                };
                wizard.FinishButtonClick += (sender, e) => finished++;
                Button next = FindButton(wizard, "Next >");

                next.PerformClick();
                Assert.Equal(2, wizard.CurrentStepIndex);
                Assert.True(wizard.WizardSteps[2].Visible);
                Assert.False(wizard.WizardSteps[0].Visible);

                // Back goes from 2 to 0, retracing the jump instead of landing on 1.
                FindButton(wizard, "< Back").PerformClick();
                Assert.Equal(0, wizard.CurrentStepIndex);

                // Both handlers now run in the order they were added, so at step 0 this one
                // overwrites the earlier choice of 2 with 1. Trace: the clicks move 0 to 1, 1 to 2
                // and 2 to 3. The first handler keeps logging, so left becomes 0, 0, 1, 2.
                wizard.NextButtonClick += (sender, args) => { if (wizard.CurrentStepIndex == 0) args.NextStepIndex = 1; };
                next.PerformClick();
                next.PerformClick();
                next.PerformClick();
                Assert.Equal(3, wizard.CurrentStepIndex);
                Assert.Equal(new[] { 0, 0, 1, 2 }, left);
                // On the last step the Next button becomes the Finish button.
                Assert.Equal("Finish", next.Text);

                // Clicking it there raises FinishButtonClick once and no NextButtonClick, since
                // left stays at 4 entries.
                next.PerformClick();
                Assert.Equal(1, finished);
                Assert.Equal(4, left.Count);

                wizard.NextButtonEnabled = false;
                Assert.False(next.Enabled);
            }
        }

        private class Page : InteriorWizardPage
        {
            /// <summary>
            /// A page that logs each activation and Next. GoTo overrides the page returned by Next,
            /// and Refuse makes activation fail.
            /// </summary>
            public readonly List<string> Log;
            public string GoTo;
            public bool Refuse;

            public Page(string name, List<string> log)
            {
                Name = name;
                Log = log;
            }

            protected override bool OnSetActive()
            {
                Log.Add("active " + Name);
                return !Refuse && base.OnSetActive();
            }

            protected override string OnWizardNext()
            {
                Log.Add("next " + Name);
                return GoTo ?? base.OnWizardNext();
            }
        }

        [Fact]
        public void WizardForm_ShowsPagesInOrderAndFinishesWithOk()
        {
            List<string> log = new List<string>();
            using (WizardForm wizard = new WizardForm())
            {
                // Next on first jumps by name to "third".
                Page first = new Page("first", log) { GoTo = "third" };
                Page second = new Page("second", log);
                Page third = new Page("third", log);
                Page last = new Page("last", log);
                wizard.Controls.AddRange(new Control[] { first, second, third, last });
                wizard.Show();

                Button next = FindButton(wizard, "Next >");
                Button back = FindButton(wizard, "< Back");
                Button finish = FindButton(wizard, "Finish");
                Assert.True(first.Visible);
                // Back is disabled on the first page.
                Assert.False(back.Enabled);

                next.PerformClick();
                Assert.True(third.Visible);
                Assert.True(back.Enabled);

                // Back from third returns to first, the page it came from.
                back.PerformClick();
                Assert.True(first.Visible);

                // With NoPageChange, Next is logged but no other page is activated.
                first.GoTo = WizardForm.NoPageChange;
                next.PerformClick();
                Assert.True(first.Visible);

                first.GoTo = null;
                // second refuses activation, so the wizard moves on to third. The log shows
                // "active second" followed by "active third".
                second.Refuse = true;
                next.PerformClick();
                Assert.True(third.Visible);

                next.PerformClick();
                Assert.True(last.Visible);
                // On the last page Finish is shown in place of Next.
                Assert.True(finish.Visible);
                Assert.False(next.Visible);

                finish.PerformClick();
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
                // Every page shown logs "active", including first when reached by Back. Only Next
                // clicks log "next".
                Assert.Equal(new[] { "active first", "next first", "active third", "active first", "next first",
                    "next first", "active second", "active third", "next third", "active last" }, log);
            }
        }
    }
}
