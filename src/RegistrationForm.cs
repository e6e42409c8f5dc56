/*
 * Builds a bare registration window with no controls: its constructor sets the caption and creates
 * a component container, which Dispose releases along with the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VideoDB
{
    public class RegistrationForm : System.Windows.Forms.Form
    {
 
 
 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
 
 
        /// <summary>
        /// Assigns the container here, so the null check in Dispose finds it set and disposes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "RegistrationForm";
        }
 
        private System.ComponentModel.IContainer components = null;
 
        public RegistrationForm()
        {
            InitializeComponent();
        } // end constructor RegistrationForm
    }
}
