using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace VideoDB
{
    /// <summary>
    /// Edit-user screen; the user ID entered here is the customer's phone number, as the note
    /// beside the field says. Controls are built on Load, so the control fields are null before the
    /// form is first shown.
    /// </summary>
    public class EditUserForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblWindowTitle;

        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblCheckedOutMovies;
        private System.Windows.Forms.Label lblUserIDNote;

        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.TextBox txtEmail;

        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnExit;
 
 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
 
 
        /// <summary>
        /// Only sizes the form and hooks Load; the controls come later in EditUserForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Name = "EditUserForm";
            this.Text = "EditUserForm";
            this.Load += new System.EventHandler(this.EditUserForm_Load);
            this.ResumeLayout(false);
 
        }// end initializecomponent
 
 
 
        /// <summary>
        /// Never assigned in this class, so Dispose skips it and base.Dispose releases the child
        /// controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
 
        public EditUserForm()
        {
            InitializeComponent();
        } // end constructor EditUserForm
 
 
 
 
        /// <summary>
        /// Runs once per instance before first display; every control on this form is created and
        /// added here.
        /// </summary>
        private void EditUserForm_Load(object sender, System.EventArgs e)
        {
            // Set the caption bar text of the form.
            this.Text = "Edit User";

            // Outer size including borders and caption; it replaces the 284 x 264 client area from
            // InitializeComponent. The image file read next must exist and be a valid image, or
            // Image.FromFile throws and the rest of this handler is skipped. The file stays open
            // while the Bitmap lives.
            this.Size = new System.Drawing.Size(475, 500);

            // Load the background image for the form into memory.
            System.Drawing.Bitmap backgroundImage = (System.Drawing.Bitmap)
                System.Drawing.Image.FromFile(
                AppDomain.CurrentDomain.BaseDirectory + "/images/backgroundtile.jpg");

            // Set the background image for the form.
            this.BackgroundImage = backgroundImage;


            // Set the text of the Title Label.
            this.lblWindowTitle = new Label();
            this.lblWindowTitle.Font = new Font("Century Gothic", 13, FontStyle.Bold);
            this.lblWindowTitle.Text = "Edit User in Database";
            // Set the size of the Label.
            this.lblWindowTitle.Size = new System.Drawing.Size(250, 20);
            // Set the location of the Label.
            this.lblWindowTitle.Location = new System.Drawing.Point(100, 10);
            // Transparent lets the background image show behind the title. All labels on this form
            // use white text on it.
            this.lblWindowTitle.BackColor = Color.Transparent;
            this.lblWindowTitle.ForeColor = Color.White;
            // Add the label to the form.
            this.Controls.Add(this.lblWindowTitle);


           // Set the text of the User Label.
            this.lblUser = new Label();
            // Each label starts at x=20 and is 150 wide, so its text box starts at 20 + 150 = 170.
            // Rows step 30 px from y=50: 50, 80, 110, 140, then 170 for the checked-out label.
            this.lblUser.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            this.lblUser.Text = "User ID";
            // Set the size of the Label.
            this.lblUser.Size = new System.Drawing.Size(150, 15);
            // Set the location of the Label.
            this.lblUser.Location = new System.Drawing.Point(20, 50);
            this.lblUser.BackColor = Color.Transparent;
            this.lblUser.ForeColor = Color.White;
            // Add the label to the form.
            this.Controls.Add(this.lblUser);

            // Add TextBox for the User ID.
            this.txtUser = new TextBox();
            // Set the size of the TextBox.
            this.txtUser.Size = new System.Drawing.Size(120, 15);
            // Set the location of the TextBox.
            this.txtUser.Location = new System.Drawing.Point(170, 50);
            this.txtUser.BackColor = Color.White;
            this.txtUser.ForeColor = Color.Black;
            // Add the TextBox to the form.
            this.Controls.Add(this.txtUser);


            // Add label for UserID note
            this.lblUserIDNote = new Label();
            this.lblUserIDNote.Size = new System.Drawing.Size(180, 15);
            this.lblUserIDNote.Text = "Enter Phone Number of User";
            this.lblUserIDNote.Font = new Font("Century Gothic", 9, FontStyle.Italic);
            // The note starts where the User ID box ends: 170 + 120 = 290. It sits 3 px lower than
            // the y=50 row.
            this.lblUserIDNote.Location = new System.Drawing.Point(290, 53);
            this.lblUserIDNote.BackColor = Color.Transparent;
            this.lblUserIDNote.ForeColor = Color.White;
            this.Controls.Add(this.lblUserIDNote);


            // Set the text of the FirstName Label.
            this.lblFirstName = new Label();
            this.lblFirstName.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            this.lblFirstName.Text = "First Name";
            // Set the size of the Label.
            this.lblFirstName.Size = new System.Drawing.Size(150, 15);
            // Set the location of the Label.
            this.lblFirstName.Location = new System.Drawing.Point(20, 80);
            this.lblFirstName.BackColor = Color.Transparent;
            this.lblFirstName.ForeColor = Color.White;
            // Add the label to the form.
            this.Controls.Add(this.lblFirstName);

            // Add TextBox for the First Name.
            this.txtFirstName = new TextBox();
            // Set the size of the TextBox.
            this.txtFirstName.Size = new System.Drawing.Size(120, 15);
            // Set the location of the TextBox.
            this.txtFirstName.Location = new System.Drawing.Point(170, 80);
            this.txtFirstName.BackColor = Color.White;
            this.txtFirstName.ForeColor = Color.Black;
            // Add the TextBox to the form.
            this.Controls.Add(this.txtFirstName);


            // Set the text of the LastName Label.
            this.lblLastName = new Label();
            this.lblLastName.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            this.lblLastName.Text = "Last Name";
            // Set the size of the Label.
            this.lblLastName.Size = new System.Drawing.Size(150, 15);
            // Set the location of the Label.
            this.lblLastName.Location = new System.Drawing.Point(20, 110);
            this.lblLastName.BackColor = Color.Transparent;
            this.lblLastName.ForeColor = Color.White;
            // Add the label to the form.
            this.Controls.Add(this.lblLastName);

            // Add TextBox for the LastName.
            this.txtLastName = new TextBox();
            // Set the size of the TextBox.
            this.txtLastName.Size = new System.Drawing.Size(120, 15);
            // Set the location of the TextBox.
            this.txtLastName.Location = new System.Drawing.Point(170, 110);
            this.txtLastName.BackColor = Color.White;
            this.txtLastName.ForeColor = Color.Black;
            // Add the TextBox to the form.
            this.Controls.Add(this.txtLastName);


            // Set the text of the Email Label.
            this.lblEmail = new Label();
            this.lblEmail.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            this.lblEmail.Text = "Email";
            // Set the size of the Label.
            this.lblEmail.Size = new System.Drawing.Size(150, 15);
            // Set the location of the Label.
            this.lblEmail.Location = new System.Drawing.Point(20, 140);
            this.lblEmail.BackColor = Color.Transparent;
            this.lblEmail.ForeColor = Color.White;
            // Add the label to the form.
            this.Controls.Add(this.lblEmail);

            // Add TextBox for the Email.
            this.txtEmail = new TextBox();
            // Set the size of the TextBox.
            this.txtEmail.Size = new System.Drawing.Size(120, 15);
            // Set the location of the TextBox.
            this.txtEmail.Location = new System.Drawing.Point(170, 140);
            this.txtEmail.BackColor = Color.White;
            this.txtEmail.ForeColor = Color.Black;
            // Add the TextBox to the form.
            this.Controls.Add(this.txtEmail);


            // Set the text of the CheckedOutMovies Label.
            this.lblCheckedOutMovies = new Label();
            // Height 40, about twice the other rows, leaves room for this text to wrap onto a
            // second line at 150 px wide.
            this.lblCheckedOutMovies.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            this.lblCheckedOutMovies.Text = "Checked Out Movie(s)";
            // Set the size of the Label.
            this.lblCheckedOutMovies.Size = new System.Drawing.Size(150, 40);
            // Set the location of the Label.
            this.lblCheckedOutMovies.Location = new System.Drawing.Point(20, 170);
            this.lblCheckedOutMovies.BackColor = Color.Transparent;
            this.lblCheckedOutMovies.ForeColor = Color.White;
            // Add the label to the form.
            this.Controls.Add(this.lblCheckedOutMovies);


            // Create a button to submit the user entries.
            this.btnSubmit = new Button();

            // Set the size of the button.
            this.btnSubmit.Size = new System.Drawing.Size(80, 25);

            // Set the location of the button on the form.
            this.btnSubmit.Location = new System.Drawing.Point(40, 250);
            // Buttons sit on row y=250, each 80 wide with 20 px gaps: Submit at 40, Clear at 40 +
            // 80 + 20 = 140, Cancel at 240.
            this.btnSubmit.Font = new Font("Century Gothic", 11, FontStyle.Bold);

            // Set the text of the button.
            this.btnSubmit.Text = "Submit";

            // Add the button to the form.
            this.Controls.Add(this.btnSubmit);
            btnSubmit.Click += new System.EventHandler(this.btnActionSubmit);


            // Create a button to clear the user entries.
            this.btnClear = new Button();

            // Set the size of the button.
            this.btnClear.Size = new System.Drawing.Size(80, 25);

            // Set the location of the button on the form.
            this.btnClear.Location = new System.Drawing.Point(140, 250);
            this.btnClear.Font = new Font("Century Gothic", 11, FontStyle.Bold);

            // Set the text of the button.
            this.btnClear.Text = "Clear";

            // Add the button to the form.
            this.Controls.Add(this.btnClear);
            btnClear.Click += new System.EventHandler(this.btnActionClear);


            // Create a button to Cancel the ENTIRE activity and Return to the Main page.
            this.btnExit = new Button();

            // Set the size of the button.
            this.btnExit.Size = new System.Drawing.Size(80, 25);
            this.btnExit.Font = new Font("Century Gothic", 11, FontStyle.Bold);

            // Set the location of the button on the form.
            this.btnExit.Location = new System.Drawing.Point(240, 250);

            // Set the text of the button.
            this.btnExit.Text = "Cancel";

            // Add the button to the form.
            this.Controls.Add(this.btnExit);

            // Register the event handler for the cancel button
            btnExit.Click += new System.EventHandler(this.btnActionExit);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(btnExit);
            // Only controls that set no Font of their own inherit this, which here means the four
            // text boxes. Labels and buttons keep their own fonts.
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.Name = "EditUserForm";
            this.ResumeLayout(false);

        }



        // Cancel ends the entire Edit User activity and returns to the main form

        public void btnActionExit(Object Sender, EventArgs e)
        {
            // Instantiate the Main Form class and then Show it.
            MainForm myMainForm = new MainForm();
            // A new MainForm opens and this form is closed.
            myMainForm.Show();

            // Close this form.
            this.Close();
        }

        // Submit changes the names and email of the user with that User ID

        public void btnActionSubmit(Object Sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand("UPDATE users SET firstName=@firstName, lastName=@lastName, email=@email WHERE userID=@userID", new SqlConnection(Program.connetionString));
            cmd.Parameters.AddWithValue("@firstName", txtFirstName.Text);
            cmd.Parameters.AddWithValue("@lastName", txtLastName.Text);
            cmd.Parameters.AddWithValue("@email", txtEmail.Text);
            cmd.Parameters.AddWithValue("@userID", txtUser.Text);
            Program.ExecuteCommand(cmd);
        }

        public void btnActionClear(Object Sender, EventArgs e)
        {
            foreach (Control control in this.Controls)
                if (control is TextBox) control.Text = "";
        }

    }
}
