/*
 * Runs the program's entry point inside the test and records which screens it shows, with the
 * Database collection supplying the server it connects to. One theory drives sign-in and exit from
 * a timer on the program's own thread; the other fact swaps the private connection string before
 * calling the entry point and expects the printed exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VideoDB.Tests
{
    [Collection("Database")]
    public class ProgramTests : Screens
    {
        readonly StringWriter output = new StringWriter();

        public ProgramTests()
        {
            Console.SetOut(output);
        }

        /// <summary>
        /// Runs Program.Main on a thread of its own: a timer on that thread signs in once with the
        /// password, then closes the window that shows, but clicks Return to Main on the Check IN
        /// screen, and the program must then end.
        /// </summary>
        [Theory]
        [InlineData("key", new[] { "LoginForm: Login Form", "CheckIN: Check IN", "MainForm: Main Form" })]
        [InlineData("wrong", new[] { "LoginForm: Login Form" })]
        public void ProgramConnectsShowsItsScreensToASignedInUserAndEndsWhenTheShownWindowCloses(string password, string[] screens)
        {
            StandIn.Rows("INSERT INTO loginusers (loginUsername, loginPassword) VALUES (@p0, @p1)", "owner", "key");
            var shown = new List<string>();
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    var form = Shown();
                    shown.Add(form.GetType().Name + ": " + form.Text);
                    // The count check lets only the first tick submit. With the wrong password the
                    // login stays up, the second tick sees it again and closes it, recording Login
                    // twice, which Distinct reduces to one entry; with the right password the
                    // later ticks see CheckIN, then MainForm, which is closed.
                    if (form is LoginForm && shown.Count == 1)
                    {
                        Type(form, "owner", password);
                        Click(form, "Submit");
                    }
                    else if (form is CheckIN)
                        Click(form, "Return to Main");
                    else
                        form.Close();
                };
                timer.Start();
                // A Forms timer ticks only through a message loop on the thread that created it,
                // so it is created and started on this thread before the entry point is invoked.
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
                timer.Dispose();
            });
            // Windows Forms needs a single-threaded apartment; IsBackground keeps a hung program
            // from holding the test process open after Join gives up.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(30000), "the program still runs after its last window closed");
            Assert.Contains("Connection is Open and functional", output.ToString());
            Assert.Equal(screens, shown.Distinct());
        }

        [Fact]
        public void WithNoDatabaseTheProgramPrintsTheErrorAndEnds()
        {
            var field = typeof(MainForm).Assembly.GetType("VideoDB.Program").GetField("connetionString", BindingFlags.NonPublic | BindingFlags.Static);
            var connectionString = field.GetValue(null);
            // Port 1 with a one-second connect timeout makes the open fail quickly; the finally
            // restores the field for later tests.
            field.SetValue(null, "Server=localhost,1; Connect Timeout=1; Database=videodb; User ID=admin; Password=x");
            try
            {
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            }
            finally
            {
                field.SetValue(null, connectionString);
            }
            // Unlike a failed screen command, this output starts with the exception type and has
            // no Error prefix.
            Assert.StartsWith("System.Data.SqlClient.SqlException", output.ToString());
        }
    }
}
