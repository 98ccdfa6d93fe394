/*
 * Drives the enrollment dialog from a Windows Forms timer while Service.EnrollWave waits for the
 * dialog. Each tick clicks private controls by reflection whenever the expected page is in front.
 * The templates the dialog returns are compared with a direct enrollment of the same fingers on
 * the same terminal. Then, with the service disconnected, a left-hand enrollment page must report
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MA5GTerminal;
using QuataNor.Galvenix.Wave;
using QuataNor.Services;
using Xunit;

namespace Security.Tests.Wave
{
    public class EnrollmentDialogTests
    {
        /// <summary>
        /// Gets a private instance field by name and calls the protected Control.OnClick on it,
        /// which raises the control's Click handlers just as a user click would.
        /// </summary>
        static void Click(Control page, string field)
        {
            var control = page.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void EnrollWave_LeftHandWithAmputatedRing_ReturnsTheTerminalsTemplates()
        {
            // The port the terminal actually listens on is read back from terminal.Port.
            var terminal = StandInTerminal.Start("127.0.0.1", 0);
            try
            {
                var service = new Service();
                service.SetConnectionData("127.0.0.1", terminal.Port, 5000);
                Assert.True(service.Connect(out string error), error);

                // the page in front, and the clicks made on it
                var steps = new Queue<Tuple<string, string[]>>(new[] {
                    Tuple.Create("UserControl_Main", new[] { "buttonEnrolLeft" }),
                    Tuple.Create("UserControl_LeftSettings", new[] { "ringNail", "buttonOK" }),
                    Tuple.Create("UserControl_LeftEnrollmentDone", new[] { "buttonOK" }),
                    Tuple.Create("UserControl_Main", new[] { "buttonOK" }) });
                // Counts ticks on which the front page matched no pending step; 300 ticks at 100
                // ms gives about 30 s before the fallback.
                int ticks = 0;
                // This is the Windows Forms timer, so it ticks on the UI thread only while
                // messages are pumped, which happens during the dialog.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<Enrollment>().Single();
                    // The first control of the form is taken as the page currently shown.
                    Control page = form.Controls[0];
                    // Steps run strictly in queue order, and all clicks for a page happen within
                    // one tick.
                    if (steps.Count > 0 && page.GetType().Name == steps.Peek().Item1)
                        foreach (string field in steps.Dequeue().Item2)
                            Click(page, field);
                    else if (++ticks == 300)
                    {
                        // stuck: leave through Main's Cancel
                        typeof(Enrollment).GetMethod("ActivateControl", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form.Controls.OfType<UserControl_Main>().Single(), true });
                        Click(form.Controls[0], "buttonCancel");
                    }
                };
                timer.Start();
                bool ok = service.EnrollWave(out WaveTemplates reply, 10);
                // Disposing the timer stops it before the later part of the test pumps messages
                // again.
                timer.Dispose();

                Assert.True(ok);
                // the same fingers enrolled straight through the service give the terminal's templates
                var record = new User_DB_record();
                // The dialog run left the chosen left-hand statuses in the global data, so this
                // record carries the same fingers.
                Global.EnrollmentData.LeftHandEnrolled.PrepareEnrollmentData(record);
                Assert.True(service.EnrollWaveFormInternal(out Biofinger_enroll_operation_reply direct, out error, record), error);
                var made = direct.Final_result.Fp_templates.Select(t => t.Template_data).ToArray();
                // The ring entry must be null because it was marked amputated; the other three
                // must match the templates made by the direct call.
                Assert.Equal(new[] { made[0], null, made[2], made[3] }, reply.Templates.Take(4).Select(t => t.Template));
                // Without this, both sides being null would also pass the comparison above.
                Assert.NotNull(made[0]);
                Assert.Equal(FingerStatus.Amputated, reply.Templates[1].FingerStatus);
                // Entries after the four left-hand fingers were never enrolled.
                Assert.All(reply.Templates.Skip(4), t => Assert.Equal(FingerStatus.None, t.FingerStatus));
                service.Disconnect();

                // without the terminal the left page resets the hand and reports the failure
                var page = new UserControl_LeftEnrollment();
                bool? done = null;
                page.OnEnrollmentDone += success => done = success;
                page.ActivateControl(false);
                // Pumps messages for up to about 5 s (500 × 10 ms) until OnEnrollmentDone fires.
                for (int i = 0; i < 500 && done == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                // Assert.False on a bool? also fails when done is null, so the event must actually
                // fire with false.
                Assert.False(done);
            }
            finally
            {
                // Runs even when an assertion fails, so the listener never outlives the test.
                terminal.Stop();
            }
        }
    }
}
