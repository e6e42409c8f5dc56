using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace VideoDB
{
    /// <summary>
    /// Check-in screen. Its controls are built in the Load handler, not in InitializeComponent, so
    /// the control fields stay null until the form is first shown.
    /// </summary>
    public class CheckIN : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblWindowTitle;

        private System.Windows.Forms.Label lblMediaType;
        private System.Windows.Forms.Label lblMediaTitle;

        private System.Windows.Forms.TextBox txtMediaType;
        private System.Windows.Forms.TextBox txtMediaTitle;


        private System.Windows.Forms.Button btnCheckIN;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnReturnToMain;
 
 
        /// <summary>
        /// components is never assigned in this class, so only base.Dispose runs, and it disposes
        /// the controls added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
 
 
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Name = "CheckIN";
            this.Text = "CheckIN";
            this.Load += new System.EventHandler(this.CheckIN_Load);
            this.ResumeLayout(false);
 
        }// end initializecomponent
 
 
 
        private System.ComponentModel.IContainer components = null;
 
        public CheckIN()
        {
            InitializeComponent();
        } // end constructor CheckIN
 
 
 
 
        /// <summary>
        /// Load fires once per form instance, just before it first appears, so each control here is
        /// created once.
        /// </summary>
        private void CheckIN_Load(object sender, System.EventArgs e)
        {
           
            // Displays for getting movie check in
            // Set the caption bar text of the form.
            this.Text = "Check IN";

            // Size counts borders and caption, and replaces the 284 x 264 client area set in
            // InitializeComponent. Image.FromFile below throws if the file is missing or is not an
            // image, which skips the rest of this handler. It keeps the file open while the Bitmap
            // lives.
            this.Size = new System.Drawing.Size(600, 640);

            // Load the background image for the form into memory.
            System.Drawing.Bitmap backgroundImage = (System.Drawing.Bitmap)
                System.Drawing.Image.FromFile(
                AppDomain.CurrentDomain.BaseDirectory + "/images/Wind_that_shakes_the_Barley_by_painter.jpg");

            // Set the background image for the form.
            this.BackgroundImage = backgroundImage;


            // Set the text of the Title Label.
            this.lblWindowTitle = new Label();
            this.lblWindowTitle.Font = new Font("Century Gothic", 13, FontStyle.Bold);
            this.lblWindowTitle.Text = "Check IN Media";
            // Set the size of the Label.
            this.lblWindowTitle.Size = new System.Drawing.Size(350, 20);
            // Set the location of the Label.
            this.lblWindowTitle.Location = new System.Drawing.Point(200, 10);
            // Transparent lets the form's background image show through behind the label text.
            this.lblWindowTitle.BackColor = Color.Transparent;
            this.lblWindowTitle.ForeColor = Color.White;
            // Add the label to the form.
            this.Controls.Add(this.lblWindowTitle);


            // Set the text of the Media Type Label.
            this.lblMediaType = new Label();
            // Labels start at x=120 and are 100 wide; the text boxes start at x=250, leaving a 30
            // px gap. Rows sit 30 px apart, at 180 and 210.
            this.lblMediaType.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            this.lblMediaType.Text = "Media Type";
            // Set the size of the Label.
            this.lblMediaType.Size = new System.Drawing.Size(100, 19);
            // Set the location of the Label.
            this.lblMediaType.Location = new System.Drawing.Point(120, 180);
            this.lblMediaType.BackColor = Color.Transparent;
            this.lblMediaType.ForeColor = Color.Black;
            // Add the label to the form.
            this.Controls.Add(this.lblMediaType);

            // Add TextBox for the Media Type.
            this.txtMediaType = new TextBox();
            // Set the size of the TextBox.
            this.txtMediaType.Size = new System.Drawing.Size(220, 15);
            // Set the location of the TextBox.
            this.txtMediaType.Location = new System.Drawing.Point(250, 180);
            this.txtMediaType.BackColor = Color.White;
            this.txtMediaType.ForeColor = Color.Black;
            // Add the TextBox to the form.
            this.Controls.Add(this.txtMediaType);


            // Set the text of the Media Title Label.
            this.lblMediaTitle = new Label();
            this.lblMediaTitle.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            this.lblMediaTitle.Text = "Media Title";
            // Set the size of the Label.
            this.lblMediaTitle.Size = new System.Drawing.Size(100, 19);
            // Set the location of the Label.
            this.lblMediaTitle.Location = new System.Drawing.Point(120, 210);
            this.lblMediaTitle.BackColor = Color.Transparent;
            this.lblMediaTitle.ForeColor = Color.Black;
            // Add the label to the form.
            this.Controls.Add(this.lblMediaTitle);

            // Add TextBox for the Media Title.
            this.txtMediaTitle = new TextBox();
            // Set the size of the TextBox.
            this.txtMediaTitle.Size = new System.Drawing.Size(220, 15);
            // Set the location of the TextBox.
            this.txtMediaTitle.Location = new System.Drawing.Point(250, 210);
            this.txtMediaTitle.BackColor = Color.White;
            this.txtMediaTitle.ForeColor = Color.Black;
            // Add the TextBox to the form.
            this.Controls.Add(this.txtMediaTitle);


            // Create a button to check in the media.
            this.btnCheckIN = new Button();

            // Set the size of the button.
            this.btnCheckIN.Size = new System.Drawing.Size(120, 25);

            // Set the location of the button on the form.
            this.btnCheckIN.Location = new System.Drawing.Point(100, 310);
            // Buttons share row y=310 with 20 px gaps: 100 + 120 + 20 = 240 for Clear, 240 + 80 +
            // 20 = 340 for Return to Main.
            this.btnCheckIN.Font = new Font("Century Gothic", 11, FontStyle.Bold);

            // Set the text of the button.
            this.btnCheckIN.Text = "Check IN";

            // Add the button to the form.
            this.Controls.Add(this.btnCheckIN);
            btnCheckIN.Click += new System.EventHandler(this.btnActionCheckIN);


            // Create a button to clear the entries.
            this.btnClear = new Button();

            // Set the size of the button.
            this.btnClear.Size = new System.Drawing.Size(80, 25);

            // Set the location of the button on the form.
            this.btnClear.Location = new System.Drawing.Point(240, 310);
            this.btnClear.Font = new Font("Century Gothic", 11, FontStyle.Bold);


            // Set the text of the button.
            this.btnClear.Text = "Clear";

            // Add the button to the form.
            this.Controls.Add(this.btnClear);
            btnClear.Click += new System.EventHandler(this.btnActionClear);



            // Create a button to Return to the Main page.
            this.btnReturnToMain = new Button();

            // Set the size of the button.
            this.btnReturnToMain.Size = new System.Drawing.Size(150, 25);
            this.btnReturnToMain.Font = new Font("Century Gothic", 11, FontStyle.Bold);

            // Set the location of the button on the form.
            this.btnReturnToMain.Location = new System.Drawing.Point(340, 310);

            // Set the text of the button.
            this.btnReturnToMain.Text = "Return to Main";

            // Add the button to the form.
            this.Controls.Add(this.btnReturnToMain);

            // Register the event handler for the return to main button
            btnReturnToMain.Click += new System.EventHandler(this.btnActionReturnToMain);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Controls without their own Font inherit this one. Every label and button sets its
            // own, so only the two text boxes take Tahoma 8.25.
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.Name = "CheckIN";
            this.ResumeLayout(false);

        }


        // Return to the main form

        public void btnActionReturnToMain(Object Sender, EventArgs e)
        {

            // Instantiate the Main Form class and then Show it.
            MainForm myMainForm = new MainForm();
            // A new MainForm is created on each return. This form is only hidden, so it stays
            // alive with its entries.
            myMainForm.Show();

            // Hide this form.
            this.Hide();
        }


        // Check IN returns the media: its check-out rows are deleted

        public void btnActionCheckIN(Object Sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand("DELETE FROM checkouts WHERE mediaType=@mediaType AND mediaTitle=@mediaTitle", new SqlConnection(Program.connetionString));
            cmd.Parameters.AddWithValue("@mediaType", txtMediaType.Text);
            cmd.Parameters.AddWithValue("@mediaTitle", txtMediaTitle.Text);
            Program.ExecuteCommand(cmd);
        }

        public void btnActionClear(Object Sender, EventArgs e)
        {
            foreach (Control control in this.Controls)
                if (control is TextBox) control.Text = "";
        }
    }
}
