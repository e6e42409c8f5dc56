using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace VideoDB
{
    /// <summary>
    /// Check-out screen: takes the customer's phone number plus media type and title. Controls are
    /// created on Load, so the control fields are null before the form is first shown.
    /// </summary>
    public class CheckOUT : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblWindowTitle;

        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblMediaType;
        private System.Windows.Forms.Label lblMediaTitle;

        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtMediaType;
        private System.Windows.Forms.TextBox txtMediaTitle;


        private System.Windows.Forms.Button btnCheckOUT;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnReturnToMain;
 
 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
 
 
        /// <summary>
        /// Only sizes the form and hooks Load; the controls come later in CheckOUT_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Name = "CheckOUT";
            this.Text = "CheckOUT";
            this.Load += new System.EventHandler(this.CheckOUT_Load);
            this.ResumeLayout(false);
 
        }// end initializecomponent
 
 
 
        /// <summary>
        /// Never assigned here, so Dispose skips it and base.Dispose releases the child controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
 
        public CheckOUT()
        {
            InitializeComponent();
        } // end constructor CheckOut
 
 
 
 
        /// <summary>
        /// Fires once per instance, just before the form first appears; all controls are built
        /// here.
        /// </summary>
        private void CheckOUT_Load(object sender, System.EventArgs e)
        {
           
            // Displays for getting movie check out
            // Set the caption bar text of the form.
            this.Text = "Check OUT";

            // Outer size 600 x 620 including borders and caption, replacing the 284 x 264 client
            // area from InitializeComponent. Image.FromFile below throws if the file is missing or
            // is not an image, which skips the rest of this handler. The file stays open while the
            // Bitmap lives.
            this.Size = new System.Drawing.Size(600,620);

            // Load the background image for the form into memory.
            System.Drawing.Bitmap backgroundImage = (System.Drawing.Bitmap)
                System.Drawing.Image.FromFile(
                AppDomain.CurrentDomain.BaseDirectory + "/images/Wind_that_shakes_the_Barley_by_painter.jpg");

            // Set the background image for the form.
            this.BackgroundImage = backgroundImage;


            // Set the text of the Title Label.
            this.lblWindowTitle = new Label();
            // At x=100 and 350 wide, the title spans 100 to 450 of the 600-wide window.
            this.lblWindowTitle.Font = new Font("Century Gothic", 13, FontStyle.Bold);
            this.lblWindowTitle.Text = "Check OUT Media";
            // Set the size of the Label.
            this.lblWindowTitle.Size = new System.Drawing.Size(350, 20);
            // Set the location of the Label.
            this.lblWindowTitle.Location = new System.Drawing.Point(100, 10);
            this.lblWindowTitle.BackColor = Color.Transparent;
            this.lblWindowTitle.ForeColor = Color.White;
            // Add the label to the form.
            this.Controls.Add(this.lblWindowTitle);


            // Set the text of the User Label.
            this.lblUser = new Label();
            // Labels start at x=70 and are 150 wide, so each text box starts at 70 + 150 = 220.
            // Rows are 30 px apart at y=150, 180 and 210.
            this.lblUser.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            this.lblUser.Text = "User Phone Number";
            // Set the size of the Label.
            this.lblUser.Size = new System.Drawing.Size(150, 19);
            // Set the location of the Label.
            this.lblUser.Location = new System.Drawing.Point(70, 150);
            // Transparent lets the background image show behind the label. These labels use white
            // text, unlike the black labels on the check-in screen.
            this.lblUser.BackColor = Color.Transparent;
            this.lblUser.ForeColor = Color.White;
            // Add the label to the form.
            this.Controls.Add(this.lblUser);

            // Add TextBox for the User Phone Number.
            this.txtUser = new TextBox();
            // Set the size of the TextBox.
            this.txtUser.Size = new System.Drawing.Size(220, 15);
            // Set the location of the TextBox.
            this.txtUser.Location = new System.Drawing.Point(220, 150);
            this.txtUser.BackColor = Color.White;
            this.txtUser.ForeColor = Color.Black;
            // Add the TextBox to the form.
            this.Controls.Add(this.txtUser);


             // Set the text of the Media Type Label.
            this.lblMediaType = new Label();
            this.lblMediaType.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            this.lblMediaType.Text = "Media Type";
            // Set the size of the Label.
            this.lblMediaType.Size = new System.Drawing.Size(150, 19);
            // Set the location of the Label.
            this.lblMediaType.Location = new System.Drawing.Point(70, 180);
            this.lblMediaType.BackColor = Color.Transparent;
            this.lblMediaType.ForeColor = Color.White;
            // Add the label to the form.
            this.Controls.Add(this.lblMediaType);

            // Add TextBox for the Media Type.
            this.txtMediaType = new TextBox();
            // Set the size of the TextBox.
            this.txtMediaType.Size = new System.Drawing.Size(220, 15);
            // Set the location of the TextBox.
            this.txtMediaType.Location = new System.Drawing.Point(220, 180);
            this.txtMediaType.BackColor = Color.White;
            this.txtMediaType.ForeColor = Color.Black;
            // Add the TextBox to the form.
            this.Controls.Add(this.txtMediaType);


             // Set the text of the Media Title Label.
            this.lblMediaTitle = new Label();
            this.lblMediaTitle.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            this.lblMediaTitle.Text = "Media Title";
            // Set the size of the Label.
            this.lblMediaTitle.Size = new System.Drawing.Size(150, 19);
            // Set the location of the Label.
            this.lblMediaTitle.Location = new System.Drawing.Point(70, 210);
            this.lblMediaTitle.BackColor = Color.Transparent;
            this.lblMediaTitle.ForeColor = Color.White;
            // Add the label to the form.
            this.Controls.Add(this.lblMediaTitle);

            // Add TextBox for the Media Title.
            this.txtMediaTitle = new TextBox();
            // Set the size of the TextBox.
            this.txtMediaTitle.Size = new System.Drawing.Size(220, 15);
            // Set the location of the TextBox.
            this.txtMediaTitle.Location = new System.Drawing.Point(220, 210);
            this.txtMediaTitle.BackColor = Color.White;
            this.txtMediaTitle.ForeColor = Color.Black;
            // Add the TextBox to the form.
            this.Controls.Add(this.txtMediaTitle);

            

            // Create a button to check out the media.
            this.btnCheckOUT = new Button();

            // Set the size of the button.
            this.btnCheckOUT.Size = new System.Drawing.Size(100, 25);

            // Set the location of the button on the form.
            this.btnCheckOUT.Location = new System.Drawing.Point(75, 300);
            // Buttons share row y=300 with 20 px gaps: 75 + 100 + 20 = 195 for Clear, 195 + 80 +
            // 20 = 295 for Return to Main.
            this.btnCheckOUT.Font = new Font("Century Gothic", 11, FontStyle.Bold);

            // Set the text of the button.
            this.btnCheckOUT.Text = "Check OUT";

            // Add the button to the form.
            this.Controls.Add(this.btnCheckOUT);
            btnCheckOUT.Click += new System.EventHandler(this.btnActionCheckOUT);


            // Create a button to clear the entries.
            this.btnClear = new Button();

            // Set the size of the button.
            this.btnClear.Size = new System.Drawing.Size(80, 25);

            // Set the location of the button on the form.
            this.btnClear.Location = new System.Drawing.Point(195, 300);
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
            this.btnReturnToMain.Location = new System.Drawing.Point(295, 300);

            // Set the text of the button.
            this.btnReturnToMain.Text = "Return to Main";

            // Add the button to the form.
            this.Controls.Add(this.btnReturnToMain);

            // Register the event handler for the return to main button
            btnReturnToMain.Click += new System.EventHandler(this.btnActionReturnToMain);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(btnReturnToMain);
            // Inherited only by controls that set no Font of their own, which here means the three
            // text boxes.
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.Name = "CheckOUT";
            this.ResumeLayout(false);

        }


        // Return to the main form

        public void btnActionReturnToMain(Object Sender, EventArgs e)
        {

            // Instantiate the Main Form class and then Show it.
            MainForm myMainForm = new MainForm();
            // Each return creates a new MainForm. This form is closed.
            myMainForm.Show();

            // Close this form.
            this.Close();
        }


        // Check OUT lends the media to the user

        public void btnActionCheckOUT(Object Sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand("INSERT INTO checkouts (userID, mediaType, mediaTitle) VALUES (@userID, @mediaType, @mediaTitle)", new SqlConnection(Program.connetionString));
            cmd.Parameters.AddWithValue("@userID", txtUser.Text);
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
