using System;
using System.Linq;
using System.Windows.Forms;

namespace VideoDB.Tests
{
    /// <summary>Drives the screens as a user would, and closes every window after each test.</summary>
    public abstract class Screens : IDisposable
    {
        public static void Click(Form form, string button)
        {
            form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
        }

        /// <summary>Types the values into the form's text boxes, in the order the form added them.</summary>
        public static void Type(Form form, params string[] values)
        {
            var boxes = form.Controls.OfType<TextBox>().ToList();
            for (int i = 0; i < values.Length; i++)
                boxes[i].Text = values[i];
        }

        /// <summary>The one window that is showing.</summary>
        public static Form Shown()
        {
            return Application.OpenForms.Cast<Form>().Single(f => f.Visible);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }
    }
}
