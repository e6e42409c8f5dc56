/*
 * Signs in three times on one LoginForm against a login row inserted into the shared database,
 * checking DialogResult and the console after each attempt.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VideoDB.Tests
{
    [Collection("Database")]
    public class LoginFormTests : Screens
    {
        [Fact]
        public void SubmitPrintsOnceForEachRowOfTheUserNameAndSignsInOnlyWithItsPassword()
        {
            StandIn.Rows("INSERT INTO loginusers (loginUsername, loginPassword) VALUES (@p0, @p1)", "clerk", "secret");
            var output = new StringWriter();
            Console.SetOut(output);
            var login = new LoginForm();
            login.Show();

            Type(login, "clerk", "anything");
            Click(login, "Submit");
            Type(login, "nobody", "secret");
            Click(login, "Submit");
            // Neither the wrong password nor the unknown name gives the dialog a result.
            Assert.Equal(DialogResult.None, login.DialogResult);
            Type(login, "clerk", "secret");
            Click(login, "Submit");
            Assert.Equal(DialogResult.OK, login.DialogResult);

            // One line per attempt with the known name and none for the unknown one;
            // StringSplitOptions.None keeps the empty piece after the last newline.
            Assert.Equal(new[] { "Password record found for user.", "Password record found for user.", "" },
                output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        }
    }
}
