using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElroVo;
using MA5GTerminal;
using Xunit;
using static ElroVo.Global.Global;

namespace Security.Tests.ElroVo
{
    // Global.Readers is process-wide, so these run alone.
    [CollectionDefinition("ElroVo readers", DisableParallelization = true)]
    public class ReadersCollection { }

    [Collection("ElroVo readers")]
    public class ElroVoTests : IDisposable
    {
        // Posts to the control's thread, which the test pumps (Mono's WindowsFormsSynchronizationContext posts to the thread that used it first).
        class PostTo : SynchronizationContext
        {
            readonly Control _control;
            public PostTo(Control control) { _control = control; }
            /// <summary>
            /// BeginInvoke queues the callback on the control's thread, so it runs only when the
            /// test calls Application.DoEvents.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => _control.BeginInvoke(d, state);
        }

        readonly StandInTerminal _terminal1 = StandInTerminal.Start("127.0.0.1", 0);
        readonly StandInTerminal _terminal2 = StandInTerminal.Start("127.0.0.2", 0);
        readonly Form _form = new Form();

        public void Dispose()
        {
            _form.Dispose();
            Readers.RemoveReader("127.0.0.1");
            Readers.RemoveReader("127.0.0.2");
            _terminal1.Stop();
            _terminal2.Stop();
        }

        /// <summary>
        /// Searches all nested controls by name and takes the first hit; a missing name throws
        /// instead of returning null.
        /// </summary>
        static Control Find(Control parent, string name) => parent.Controls.Find(name, true)[0];

        /// <summary>
        /// Raises Click by invoking the protected Control.OnClick through reflection, so the
        /// control's Click handlers run.
        /// </summary>
        static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>
        /// Returns the text of the visible boxes among textBoxTemplate1 to textBoxTemplateN, in box
        /// order.
        /// </summary>
        static string[] Shown(Control parent, int count) =>
            Enumerable.Range(1, count).Select(i => Find(parent, "textBoxTemplate" + i)).Where(t => t.Visible).Select(t => t.Text).ToArray();

        // 1001 on the reader at 127.0.0.1, with a left-hand template and two right-hand ones.
        void AddReaderWithUser()
        {
            Assert.True(Readers.AddReader("127.0.0.1", _terminal1.Port));
            Readers.ActivateReader("127.0.0.1");
            // Templates 8, 1 and 7 get 20 + n bytes, so sizes 28, 21 and 27, and the screens list
            // them sorted by number.
            var templates = new[] { 8, 1, 7 }.Select(n => new User_templates { Template_number = (sbyte)n, Template_type = Biofinger_template_type.pkmat, Template_data = new byte[20 + n] }).ToList();
            var users = new Dictionary<string, User_DB_record> { ["1001"] = new User_DB_record { First_name_UTF8 = "Ada", Name_UTF8 = "Lovelace", Templates = templates } };
            Assert.True(Readers.CurrentReader.Service.UserDB_SetUsers(out string error, out int code, users, false), error);
        }

        [Fact]
        public void LeftMenu_AddActivateRemove_OneActiveReaderInAddressOrder()
        {
            var menu = new LeftMenu();
            _form.Controls.Add(menu);
            _form.Show();
            // Lists the menu's reader controls top to bottom and marks the activated one with *.
            Func<string[]> readers = () => menu.Controls.OfType<UserControl_Reader>().OrderBy(r => r.Location.Y).Select(r => r.IP_Address + (r.Activated ? "*" : "")).ToArray();

            Assert.True(menu.AddReader("127.0.0.2", _terminal2.Port, out string error), error);
            Assert.True(menu.AddReader("127.0.0.1", _terminal1.Port, out error), error);
            Assert.Equal(new[] { "127.0.0.1*", "127.0.0.2" }, readers());
            // a listed address is only activated: nothing listens on port 1
            Assert.True(menu.AddReader("127.0.0.2", 1, out error));
            Assert.Equal(new[] { "127.0.0.1", "127.0.0.2*" }, readers());
            Assert.Equal("127.0.0.2", Readers.CurrentReader.IP_Address);
            // An address not yet listed needs a working connection, so port 1 fails with this
            // message.
            Assert.False(menu.AddReader("127.0.0.3", 1, out error));
            Assert.Equal("Can't connect to 127.0.0.3:1", error);

            var first = menu.Controls.OfType<UserControl_Reader>().Single(r => r.IP_Address == "127.0.0.1");
            Click(Find(first, "labelAddress"));
            Assert.Equal("127.0.0.1", Readers.CurrentReader.IP_Address);
            // removing the active reader activates its successor
            Click(Find(first, "buttonRemove"));
            Assert.Equal(new[] { "127.0.0.2*" }, readers());
            Assert.Equal("127.0.0.2", Readers.CurrentReader.IP_Address);
        }

        [Fact]
        public void CheckUser_LooksUpTheCurrentReader()
        {
            AddReaderWithUser();
            var screen = new UserControl_CheckUser();
            _form.Controls.Add(screen);
            _form.Show();
            SynchronizationContext context = SynchronizationContext.Current;
            // Posting through PostTo keeps the screen's continuations on this thread, where the
            // DoEvents loops below run them.
            SynchronizationContext.SetSynchronizationContext(new PostTo(screen));
            try
            {
                Action<string> check = id =>
                {
                    Find(screen, "textBoxUserID").Text = id;
                    Click(Find(screen, "buttonCheck"));
                    // The ID box is read-only while a lookup runs; up to 500 rounds of 10 ms wait
                    // for it to clear.
                    for (int i = 0; i < 500 && ((TextBox)Find(screen, "textBoxUserID")).ReadOnly; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                };

                check("1001");
                // This screen shows the surname before the first name, while UserExist shows them
                // the other way round.
                Assert.Equal(new[] { "1001", "Lovelace Ada", "3" }, new[] { "textBoxDbUserID", "textBoxDbUserName", "textBoxDbUserTemplateCount" }.Select(n => Find(screen, n).Text));
                Assert.Equal(new[] { "Number: 1, type: pkmat, size: 21", "Number: 7, type: pkmat, size: 27", "Number: 8, type: pkmat, size: 28" }, Shown(screen, 8));
                Assert.True(Find(screen, "buttonCompareRightHand").Visible);
                // the compare button waits while an enrolment runs
                Click(Find(screen, "buttonCompareRightHand"));
                Assert.False(Find(screen, "buttonCompareRightHand").Enabled);
                // Same wait as in check, this time for the comparison the click started.
                for (int i = 0; i < 500 && ((TextBox)Find(screen, "textBoxUserID")).ReadOnly; i++) { Application.DoEvents(); Thread.Sleep(10); }
                Assert.True(Find(screen, "buttonCompareRightHand").Enabled);

                // An unknown ID shows the not-found message and hides the user fields and every
                // template box.
                check("4040");
                Assert.Equal("User not found !", Find(screen, "labelResult").Text);
                Assert.False(Find(screen, "textBoxDbUserID").Visible);
                Assert.Empty(Shown(screen, 8));
            }
            finally
            {
                // The synchronization context is per thread, so the old one is restored for
                // whatever runs next on this thread.
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        [Fact]
        public void UserExist_LooksUpTheGivenService()
        {
            AddReaderWithUser();
            using (var dialog = new UserExist { Service = Readers.CurrentReader.Service })
            {
                dialog.Show();
                // The surrounding spaces are expected to be ignored, since 1001 is still found.
                dialog.Controls["textBoxUserID"].Text = " 1001 ";
                Click(dialog.Controls["buttonCheck"]);
                Assert.Equal(new[] { "1001", "Ada Lovelace", "3" }, new[] { "textBoxDbUserID", "textBoxDbUserName", "textBoxDbUserTemplateCount" }.Select(n => dialog.Controls[n].Text));
                Assert.Equal(new[] { "Number: 1, type: pkmat, size: 21", "Number: 7, type: pkmat, size: 27", "Number: 8, type: pkmat, size: 28" }, Shown(dialog, 8));

                dialog.Controls["textBoxUserID"].Text = "4040";
                Click(dialog.Controls["buttonCheck"]);
                Assert.Equal("User not found !", dialog.Controls["labelResult"].Text);
                Assert.False(dialog.Controls["textBoxDbUserID"].Visible);
            }
        }
    }
}
