namespace VideoDB {

    //Namespaces used
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data.SqlClient;

    /// <summary>
    /// Sign-in window. Its controls are built in the Load handler rather than in
    /// InitializeComponent, so none of the fields below exist until the form has been shown.
    /// </summary>
    public class LoginForm : Form {

        //Declaring components to be used with this form
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtPassword;
        private string username;
        private string password;
        private SqlDataReader rdr = null;
        /// <summary>
        /// Opened for each lookup and closed after it.
        /// </summary>
        SqlConnection conn = new SqlConnection(Program.connetionString);
        private System.ComponentModel.IContainer components = null;

        public LoginForm()
        {
            InitializeComponent();
        }

        private void LoginForm_Load(object sender, System.EventArgs e){

            //Setting the initial form size and initializing the login form components
            this.Text = "Login Form";
            // This size replaces the ClientSize set in InitializeComponent, because Load runs
            // after the constructor.
            this.Size = new System.Drawing.Size(700,460);

            //Setting the background image for the login form
            Bitmap bmp = (Bitmap)Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/images/PowerBall2.jpg");
            this.BackgroundImage = bmp;

            //Initializing some components
            lblTitle = new Label();
            lblTitle.Font = new Font("Century Gothic", 23, FontStyle.Bold);
            lblTitle.Text = "Video Database Project";
            lblTitle.Size = new System.Drawing.Size(400,45);
            lblTitle.Location = new Point(300,370);
            lblTitle.ForeColor = Color.Black;
            lblTitle.BackColor = Color.Transparent;
            Controls.Add(lblTitle);

            lblUserName = new System.Windows.Forms.Label();
            lblUserName.Text = "UserName: ";
            lblUserName.Font = new Font("Calibri", 10, FontStyle.Bold);
            lblUserName.Size = new System.Drawing.Size(80,25);
            lblUserName.Location = new Point(351,170);
            lblUserName.BackColor = Color.Transparent;
            lblUserName.ForeColor = Color.White;
            Controls.Add(lblUserName);

            lblPassword = new Label();
            lblPassword.Text = "Password: ";
            lblPassword.Size = new System.Drawing.Size(80, 25);
            lblPassword.Font = new Font("Calibri", 10, FontStyle.Bold);
            lblPassword.Location = new Point(350, 220);
            lblPassword.BackColor = Color.Transparent;
            lblPassword.ForeColor = Color.White;
            Controls.Add(lblPassword);

            txtUserName = new TextBox();
            txtUserName.Size = new System.Drawing.Size(200,25);
            txtUserName.Text = "";
            txtUserName.ForeColor = Color.White;
            txtUserName.BackColor = Color.Black;
            txtUserName.Location = new Point(430,170);
            Controls.Add(txtUserName);

            txtPassword = new TextBox();
            txtPassword.Size = new System.Drawing.Size(200, 25);
            txtPassword.Text = "";
            txtPassword.ForeColor = Color.White;
            txtPassword.BackColor = Color.Black;
            // Masks the typed characters on screen only; the Text property still holds the plain
            // value.
            txtPassword.PasswordChar = '*';
            txtPassword.Location = new Point(430, 220);
            Controls.Add(txtPassword);

            btnSubmit = new Button();
            btnSubmit.Text = "Submit";
            btnSubmit.Font = new Font("Calibri", 10, FontStyle.Bold);
            btnSubmit.Size = new System.Drawing.Size(107, 32);
            btnSubmit.ForeColor = Color.Black;
            btnSubmit.BackColor = Color.Transparent;
            btnSubmit.Location = new Point(525,265);
            Controls.Add(btnSubmit);

            // The Submit handler is attached only here, after the button exists, so clicks work
            // only once Load has completed.
            btnSubmit.Click += new System.EventHandler(btnActionSubmit);
        }

        /// <summary>
        /// Reads the typed name and password and checks the password against the one stored for
        /// that name. The user name is passed as a parameter, so quotes or other SQL characters in
        /// it are sent as data.
        /// </summary>
        public void btnActionSubmit(Object Sender, EventArgs e){

            username = txtUserName.Text;
            password = txtPassword.Text;

            try{
                SqlCommand cmd = new SqlCommand("SELECT loginPassword FROM loginusers WHERE loginUsername=@username", conn);
                cmd.Parameters.AddWithValue("@username", username);
                conn.Open();
                rdr = cmd.ExecuteReader();
                // Read returns false at once when no row matches, so an unknown name prints
                // nothing. A name stored twice prints the message once per row. A typed password
                // equal to the stored one signs the user in, which closes this window.
                while (rdr.Read())
                {
                    Console.WriteLine("Password record found for user.");
                    if (password.Equals(rdr.GetValue(0))) this.DialogResult = DialogResult.OK;
                }
                rdr.Close();
                

            }catch(Exception ex){
                Console.WriteLine("Error: " + ex);
            }
            conn.Close();

        }

        protected override void Dispose(bool disposing) {
		// Only the components container is disposed here. The controls added in Load belong to
		// Controls, and base.Dispose releases them.
		if( disposing && components != null ) {
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Sets the starting size and hooks the Load handler. The Load event is where the visible
	/// controls are built.
	/// </summary>
	void InitializeComponent() {
	    
		this.SuspendLayout();
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size( 670, 360 );
		this.Name = "LoginForm";
		this.Text = "Login Form";
		this.Load += new System.EventHandler( LoginForm_Load );
		this.ResumeLayout( false );
	}

    }
}
