/*
 * Collects a new user's ID, first name, last name and email and inserts them as one row in the
 * users table. The constructor only wires the Load event. The labels, text boxes and buttons are
 * built in the Load handler, so the text box fields stay null until the form has loaded. The
 * button handlers that read those fields are attached in that same handler. Submit sends a
 * parameterized INSERT built from the boxes, Clear empties them, and Cancel reopens the main
 * window and closes this form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

namespace VideoDB {
    public class AddUserForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        #region Variables declaration

        private Label lblWindowTitle;
        private Label lblUser;
        private Label lblFirstName;
        private Label lblLastName;
        private Label lblEmail;
        private Label lblCheckedOutMovies;
        private Label lblUserIDNote;
        private TextBox txtUser;
        private TextBox txtFirstName;
        private TextBox txtLastName;
        private TextBox txtEmail;
        private Button btnSubmit;
        private Button btnClear;
        private Button btnExit;

        #endregion

        public AddUserForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed resources are released only when disposing is true, meaning an explicit
            // Dispose rather than the finalizer; the base call runs in both cases.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sets only the form's base size, name and caption and subscribes AddUserForm_Load, where
        /// the visible controls are created; the Suspend/Resume pair batches these property changes
        /// into one layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Name = "AddUserForm";
            this.Text = "AddUserForm";
            this.Load += new System.EventHandler(this.AddUserForm_Load);
            this.ResumeLayout(false);

        }
		
		
        private void AddUserForm_Load(System.Object sender, System.EventArgs e)
        {
            // These values replace the caption and the 284 by 264 client size set in
            // InitializeComponent; 475 by 500 is the outer size, borders included.
            this.Text = "Add New User";
			this.Size = new Size(475, 500);
			// Image.FromFile throws if the tile is missing from the images folder beside the
			// executable, and then none of the controls below get created.
			Bitmap bmp = (Bitmap)Bitmap.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/images/backgroundtile.jpg");
			this.BackgroundImage = bmp;
			
			lblWindowTitle = new Label();
			lblWindowTitle.Font = new Font("Century Gothic", 13, FontStyle.Bold);
			lblWindowTitle.Text = "Add New User to Database";
			lblWindowTitle.Size = new Size(250, 20);
			lblWindowTitle.Location = new Point(100, 10);
			lblWindowTitle.BackColor = Color.Transparent;
			lblWindowTitle.ForeColor = Color.White;
			this.Controls.Add(lblWindowTitle);
			
			lblUser = new Label();
			lblUser.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblUser.Text = "User ID";
			lblUser.Size = new Size(150, 15);
			// Rows are 30 pixels apart from y=50 (50, 80, 110, 140, 170), with labels at x=20 and
			// inputs at x=170.
			lblUser.Location = new Point(20, 50);
			lblUser.BackColor = Color.Transparent;
			lblUser.ForeColor = Color.White;
			this.Controls.Add(lblUser);
			
			txtUser = new TextBox();
			txtUser.Size = new Size(120, 15);
			txtUser.Location = new Point(170, 50);
			txtUser.BackColor = Color.White;
			txtUser.ForeColor = Color.Black;
			this.Controls.Add(txtUser);
			
			lblUserIDNote = new Label();
			lblUserIDNote.Size = new Size(180, 15);
			lblUserIDNote.Text = "Enter Phone Number of User";
			lblUserIDNote.Font = new Font("Century Gothic", 9, FontStyle.Italic);
			// x=290 is exactly where txtUser ends (170 + 120), so the hint sits directly right of
			// the User ID box, 3 pixels lower than the row.
			lblUserIDNote.Location = new Point(290, 53);
			lblUserIDNote.BackColor = Color.Transparent;
			lblUserIDNote.ForeColor = Color.White;
			this.Controls.Add(lblUserIDNote);
			
			lblFirstName = new Label();
			lblFirstName.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblFirstName.Text = "First Name";
			lblFirstName.Size = new Size(150, 15);
			lblFirstName.Location = new Point(20, 80);
			lblFirstName.BackColor = Color.Transparent;
			lblFirstName.ForeColor = Color.White;
			this.Controls.Add(lblFirstName);
			
			txtFirstName = new TextBox();
			txtFirstName.Size = new Size(120, 15);
			txtFirstName.Location = new Point(170, 80);
			txtFirstName.BackColor = Color.White;
			txtFirstName.ForeColor = Color.Black;
			this.Controls.Add(txtFirstName);
		
			lblLastName = new Label();
			lblLastName.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblLastName.Text = "Last Name";
			lblLastName.Size = new Size(150, 15);
			lblLastName.Location = new Point(20, 110);
			lblLastName.BackColor = Color.Transparent;
			lblLastName.ForeColor = Color.White;
			this.Controls.Add(lblLastName);
			
			txtLastName = new TextBox();
			txtLastName.Size = new Size(120, 15);
			txtLastName.Location = new Point(170, 110);
			txtLastName.BackColor = Color.White;
			txtLastName.ForeColor = Color.Black;
			this.Controls.Add(txtLastName);
			
			lblEmail = new Label();
			lblEmail.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblEmail.Text = "Email";
			lblEmail.Size = new Size(150, 15);
			lblEmail.Location = new Point(20, 140);
			lblEmail.BackColor = Color.Transparent;
			lblEmail.ForeColor = Color.White;
			this.Controls.Add(lblEmail);
			
			txtEmail = new TextBox();
			txtEmail.Size = new Size(120, 15);
			txtEmail.Location = new Point(170, 140);
			txtEmail.BackColor = Color.White;
			txtEmail.ForeColor = Color.Black;
			this.Controls.Add(txtEmail);
			
			lblCheckedOutMovies = new Label();
			lblCheckedOutMovies.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblCheckedOutMovies.Text = "Checked Out Movie(s)";
			// At 40 pixels this label is taller than the 15-pixel rows, so its caption can wrap
			// within the 150-pixel width.
			lblCheckedOutMovies.Size = new Size(150, 40);
			lblCheckedOutMovies.Location = new Point(20, 170);
			lblCheckedOutMovies.BackColor = Color.Transparent;
			lblCheckedOutMovies.ForeColor = Color.White;
			this.Controls.Add(lblCheckedOutMovies);
			
			btnSubmit = new Button();
			btnSubmit.Size = new Size(80, 25);
			btnSubmit.Location = new Point(40, 250);
			btnSubmit.Font = new Font("Century Gothic", 11, FontStyle.Bold);
			btnSubmit.Text = "Submit";
			this.Controls.Add(btnSubmit);
			// Handlers are attached only after the text boxes above exist, so Submit and Clear
			// never see null fields.
			btnSubmit.Click += new EventHandler(this.btnActionSubmit);
			
			btnClear = new Button();
			btnClear.Size = new Size(80, 25);
			btnClear.Location = new Point(140, 250);
			btnClear.Font = new Font("Century Gothic", 11, FontStyle.Bold);
			btnClear.Text = "Clear";
			this.Controls.Add(btnClear);
			btnClear.Click += new EventHandler(this.btnActionClear);
			
			btnExit = new Button();
			btnExit.Size = new Size(80, 25);
			btnExit.Font = new Font("Century Gothic", 11, FontStyle.Bold);
			btnExit.Location = new Point(240, 250);
			btnExit.Text = "Cancel";
			this.Controls.Add(btnExit);
			btnExit.Click += new EventHandler(this.btnActionExit);
			
            // This closing block runs after every control is added.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(btnExit);
            // Only controls without a font of their own inherit this one; every label and button
            // above sets one, so in practice it reaches the text boxes.
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "AddUserForm";
            this.ResumeLayout(false);

        }
		
		/// <summary>
		/// This opens a fresh main window each time and closes the current form.
		/// </summary>
		public void btnActionExit(object Sender, EventArgs e)
        {
			MainForm MainForm = new MainForm();
            MainForm.Show();
			this.Close(); 
        }

        public void btnActionSubmit(Object Sender, EventArgs e){
            // The connection is created but not opened here; anything done with it afterwards,
            // including opening it, happens inside Program.ExecuteCommand.
            SqlCommand cmd = new SqlCommand("INSERT INTO users (userID, firstName, lastName, email) VALUES (@userID, @firstName, @lastName, @email)", new SqlConnection(Program.connetionString));
            // Values travel as parameters, so quotes in the text are stored literally;
            // AddWithValue types each as a string, and an empty box sends an empty string, not
            // NULL.
            cmd.Parameters.AddWithValue("@userID", txtUser.Text);
            cmd.Parameters.AddWithValue("@firstName", txtFirstName.Text);
            cmd.Parameters.AddWithValue("@lastName", txtLastName.Text);
            cmd.Parameters.AddWithValue("@email", txtEmail.Text);
            Program.ExecuteCommand(cmd);
        }

        public void btnActionClear(Object Sender, EventArgs e){
            // Walks only the form's direct children; all four text boxes were added straight to
            // the form, so all are emptied while labels and buttons keep their text.
            foreach (Control control in this.Controls)
                if (control is TextBox) control.Text = "";
        }
    }
}
