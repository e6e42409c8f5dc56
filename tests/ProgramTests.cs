using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VideoDB.Tests
{
    [Collection("Database")]
    public class ProgramTests : Screens
    {
        /// <summary>
        /// Runs Program.Main on a thread of its own: a timer on that thread closes the window that
        /// shows, but clicks Return to Main on the Check IN screen, and the program must then end.
        /// </summary>
        [Fact]
        public void ProgramConnectsShowsItsScreensAndEndsWhenTheShownWindowCloses()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            var shown = new List<string>();
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    var form = Shown();
                    shown.Add(form.GetType().Name + ": " + form.Text);
                    if (form is CheckIN)
                        Click(form, "Return to Main");
                    else
                        form.Close();
                };
                timer.Start();
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
                timer.Dispose();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(30000), "the program still runs after its last window closed");
            Assert.Contains("Connection is Open and functional", output.ToString());
            Assert.Equal(new[] { "LoginForm: Login Form", "CheckIN: Check IN", "MainForm: Main Form" }, shown.Distinct());
        }
    }
}
