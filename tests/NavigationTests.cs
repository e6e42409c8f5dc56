/*
 * Checks that the screens' buttons move between MainForm and the other screens, hiding the screen
 * that is left so that exactly one visible form remains for Shown to find. These tests need no
 * database, so they sit outside the Database collection. The assembly attribute below turns off
 * parallel runs for the whole test assembly, which the process-wide console and
 * Application.OpenForms used by every test class require.
 */
using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoDB.Tests
{
    public class NavigationTests : Screens
    {
        [Fact]
        public void CheckInReturnToMainOpensTheMenu()
        {
            var checkIn = new CheckIN();
            checkIn.Show();
            Click(checkIn, "Return to Main");
            Assert.IsType<MainForm>(Shown());
            Assert.Equal("Main Form", Shown().Text);
            Assert.False(checkIn.Visible);
        }

        [Theory]
        [InlineData("btnAddNewUser", typeof(AddUserForm), "Add New User")]
        [InlineData("btnEditUser", typeof(EditUserForm), "Edit User")]
        [InlineData("btnAddNewMedia", typeof(AddMediaForm), "Add New Media")]
        [InlineData("btnEditMedia", typeof(EditMediaForm), "Edit Media")]
        [InlineData("btnCheckINMedia", typeof(CheckIN), "Check IN")]
        [InlineData("btnCheckOUTMedia", typeof(CheckOUT), "Check OUT")]
        public void EachMenuButtonOpensItsScreen(string button, Type screen, string title)
        {
            var menu = new MainForm();
            menu.Show();
            // Checks each menu button's layout size before clicking it.
            Assert.Equal(new System.Drawing.Size(308, 75), menu.Controls[button].Size);
            ((Button)menu.Controls[button]).PerformClick();
            Assert.IsType(screen, Shown());
            Assert.Equal(title, Shown().Text);
            // Each screen opened from the menu must carry a background image.
            Assert.NotNull(Shown().BackgroundImage);
            Assert.False(menu.Visible);
        }

        [Theory]
        [InlineData(typeof(AddUserForm), "Cancel")]
        [InlineData(typeof(EditUserForm), "Cancel")]
        [InlineData(typeof(AddMediaForm), "Cancel")]
        [InlineData(typeof(EditMediaForm), "Cancel")]
        [InlineData(typeof(CheckOUT), "Return to Main")]
        public void EachWayBackOpensTheMenu(Type screen, string button)
        {
            var form = (Form)Activator.CreateInstance(screen);
            form.Show();
            Click(form, button);
            // Shown uses Single, so this also fails if the screen that was left stays visible
            // beside the menu.
            Assert.IsType<MainForm>(Shown());
            Assert.False(form.Visible);
        }
    }
}
