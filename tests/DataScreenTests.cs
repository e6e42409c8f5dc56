/*
 * Drives the data-entry screens through Screens.Type and Click, then checks the console lines each
 * command printed and, through StandIn.Rows, the rows left in the database. The constructor points
 * Console at a fresh StringWriter for each test instance, so Printed sees only that test's output.
 * The Database collection gives these tests one shared StandIn database, so rows written by one
 * test stay there for the tests that follow.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VideoDB.Tests
{
    [Collection("Database")]
    public class DataScreenTests : Screens
    {
        readonly StringWriter output = new StringWriter();

        public DataScreenTests()
        {
            // Console.SetOut is process-wide, so the instance constructed last owns the output;
            // this holds only because test parallelization is turned off for the assembly.
            Console.SetOut(output);
        }

        /// <summary>
        /// Button.PerformClick raises Click only when the button can be selected, which needs a
        /// visible form, so every screen is shown before it is driven.
        /// </summary>
        static Form Open(Form form)
        {
            form.Show();
            return form;
        }

        string[] Printed()
        {
            // RemoveEmptyEntries drops the empty piece after the final newline, so two printed
            // lines give a two-element array.
            return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void AddUserInsertsTheUserAndEditUserChangesIt()
        {
            var add = Open(new AddUserForm());
            Type(add, "5550101", "Ann", "Lee", "ann@example.com");
            Click(add, "Submit");
            var edit = Open(new EditUserForm());
            // The first box repeats the value from the add, so the edit targets the row just
            // inserted; the apostrophe checks that a quote reaches the stored value unchanged.
            Type(edit, "5550101", "Anne", "O'Leary", "anne@example.com");
            Click(edit, "Submit");

            Assert.Equal(new[] { "1 row(s) changed.", "1 row(s) changed." }, Printed());
            Assert.Equal(new[] { "5550101|Anne|O'Leary|anne@example.com" },
                StandIn.Rows("SELECT userID, firstName, lastName, email FROM users WHERE userID=@p0", "5550101"));
        }

        [Fact]
        public void AddMediaInsertsTheTitleAndEditMediaChangesIt()
        {
            var add = Open(new AddMediaForm());
            // The fifth and sixth boxes stay empty here and are filled only by the edit, so the
            // read-back shows the edit wrote every column.
            Type(add, "DVD", "Heat", "Crime", "1995", "", "", "In", "Region 2");
            Click(add, "Submit");
            var edit = Open(new EditMediaForm());
            Type(edit, "DVD", "Heat", "Thriller", "1996", "1", "2", "Out", "Region 1");
            Click(edit, "Submit");

            Assert.Equal(new[] { "1 row(s) changed.", "1 row(s) changed." }, Printed());
            Assert.Equal(new[] { "DVD|Heat|Thriller|1996|1|2|Out|Region 1" },
                StandIn.Rows("SELECT * FROM media WHERE mediaTitle=@p0", "Heat"));
        }

        [Fact]
        public void CheckOutLendsTheTitleAndCheckInReturnsOnlyThatTitle()
        {
            var checkOut = Open(new CheckOUT());
            Type(checkOut, "5550102", "Blu-ray", "Alien");
            Click(checkOut, "Check OUT");
            Type(checkOut, "5550102", "Blu-ray", "Aliens");
            Click(checkOut, "Check OUT");
            var checkIn = Open(new CheckIN());
            // Check IN is given only the type and title; the user's Aliens row must remain
            // afterwards, so a check-in of Alien does not match Aliens.
            Type(checkIn, "Blu-ray", "Alien");
            Click(checkIn, "Check IN");

            Assert.Equal(new[] { "1 row(s) changed.", "1 row(s) changed.", "1 row(s) changed." }, Printed());
            Assert.Equal(new[] { "5550102|Blu-ray|Aliens" },
                StandIn.Rows("SELECT userID, mediaType, mediaTitle FROM checkouts WHERE userID=@p0", "5550102"));
        }

        [Fact]
        public void AFailedCommandPrintsTheErrorAndTheNextOneRuns()
        {
            var checkIn = Open(new CheckIN());
            // Renaming the table makes the next command fail; the finally restores it even if
            // Click throws, so later tests in the shared database still find checkouts.
            StandIn.Rows("ALTER TABLE checkouts RENAME TO checkouts_away");
            try
            {
                Click(checkIn, "Check IN");
            }
            finally
            {
                StandIn.Rows("ALTER TABLE checkouts_away RENAME TO checkouts");
            }
            // The same form, with its boxes still empty, must run again and match no row.
            Click(checkIn, "Check IN");

            Assert.StartsWith("Error: System.Data.SqlClient.SqlException", Printed().First());
            Assert.Equal("0 row(s) changed.", Printed().Last());
        }

        [Theory]
        [InlineData(typeof(EditUserForm), "Submit")]
        [InlineData(typeof(EditMediaForm), "Submit")]
        [InlineData(typeof(CheckIN), "Check IN")]
        public void AChangeThatMatchesNoRowChangesNothing(Type screen, string button)
        {
            var form = Open((Form)Activator.CreateInstance(screen));
            // Only the first two boxes are filled, with a value no stored row holds.
            Type(form, "no such", "no such");
            Click(form, button);

            Assert.Equal(new[] { "0 row(s) changed." }, Printed());
        }

        [Theory]
        [InlineData(typeof(AddUserForm))]
        [InlineData(typeof(EditUserForm))]
        [InlineData(typeof(AddMediaForm))]
        [InlineData(typeof(EditMediaForm))]
        [InlineData(typeof(CheckIN))]
        [InlineData(typeof(CheckOUT))]
        public void ClearEmptiesEveryBox(Type screen)
        {
            var form = Open((Form)Activator.CreateInstance(screen));
            // Counts only text boxes placed directly on the form, because Controls lists no nested
            // children; Assert.All also passes on a form with no text boxes.
            Type(form, Enumerable.Repeat("typed", form.Controls.OfType<TextBox>().Count()).ToArray());
            Click(form, "Clear");

            Assert.All(form.Controls.OfType<TextBox>(), box => Assert.Equal("", box.Text));
        }
    }
}
