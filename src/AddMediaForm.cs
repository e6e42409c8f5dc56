/*
 * Builds a data-entry window for one media row and sends it to the database as a parameterized
 * INSERT. The constructor only hooks the Load event, and MediaForm_Load creates and places every
 * label, text box and button, so all control fields are null until the form is first shown. Submit
 * copies the eight text boxes into the command's parameters and passes the command, bound to the
 * shared conn field, to Program.ExecuteCommand. Clear blanks every text box on the form, and
 * Cancel opens a fresh MainForm and closes this one.
 */
namespace VideoDB {

    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data.SqlClient;

    /// <summary>
    /// Screen for entering a new title: type, title, genre, year, season, season number, status and
    /// platform. Submit adds it to the database and Clear empties the boxes. The Cancel button goes
    /// back to a new main menu.
    /// </summary>
    public class AddMediaForm : Form {

        //Defining the components to be used
        private System.Windows.Forms.Label lblWindowTitle;
        private System.Windows.Forms.Label lblMediaTitle;
        private System.Windows.Forms.Label lblMediaGenre;
        private System.Windows.Forms.Label lblMediaYear;
        private System.Windows.Forms.Label lblMediaType;
        private System.Windows.Forms.Label lblMediaStatus;
        private System.Windows.Forms.Label lblSignOut;
        private System.Windows.Forms.Label lblVideoSeason;
        private System.Windows.Forms.Label lblMediaPlatform;
        private System.Windows.Forms.Label lblVideoSeasonNo;
        /// <summary>
        /// The eight text boxes pair one to one with the INSERT parameters in btnActionSubmit, so a
        /// new field needs a Load block, a column in the SQL and an AddWithValue call together.
        /// </summary>
        private System.Windows.Forms.TextBox txtMediaTitle;
        private System.Windows.Forms.TextBox txtMediaGenre;
        private System.Windows.Forms.TextBox txtMediaYear;
        private System.Windows.Forms.TextBox txtMediaStatus;
        private System.Windows.Forms.TextBox txtMediaType;
        private System.Windows.Forms.TextBox txtVideoSeason;
        private System.Windows.Forms.TextBox txtMediaPlatform;
        private System.Windows.Forms.TextBox txtVideoSeasonNo;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnExit;
        private System.ComponentModel.IContainer components = null;
        private SqlDataReader rdr = null;
        /// <summary>
        /// Opened by Submit for its command and closed after it.
        /// </summary>
        SqlConnection conn = new SqlConnection(Program.connetionString);

        /// <summary>
        /// Only InitializeComponent runs here. The controls are not built until Load, so code that
        /// touches the text boxes after construction but before Show finds them null.
        /// </summary>
        public AddMediaForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, when the form is first loaded and before it appears. The controls sit in a
        /// fixed grid, with labels at x = 20 and boxes at x = 170. Rows are 30 pixels apart from y
        /// = 50, so the eighth row, Media Platform, sits at y = 260 and the Signed Out Users label
        /// at 290.
        /// </summary>
        private void MediaForm_Load(object sender, System.EventArgs e){

            //Setting the form text
            this.Text = "Add New Media";
            this.Size = new System.Drawing.Size(500,500);

            //Seting the background of this window
            Bitmap bmp = (Bitmap)Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/images/22.jpg");
            // If the image file named above is missing from the program folder, Image.FromFile
            // throws and Load stops before any control is added.
            this.BackgroundImage = bmp;

            //Initializing some of the components to be used with this form
            lblWindowTitle = new System.Windows.Forms.Label();
            lblWindowTitle.Font = new Font("Century Gothic", 13, FontStyle.Bold);
            lblWindowTitle.Text = "Add New Media to the Database";
            lblWindowTitle.Size = new System.Drawing.Size(350,20);
            lblWindowTitle.Location = new Point(100,10);
            lblWindowTitle.BackColor = Color.Transparent;
            lblWindowTitle.ForeColor = Color.White;
            this.Controls.Add(lblWindowTitle);

            lblMediaType = new System.Windows.Forms.Label();
            lblMediaType.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            lblMediaType.Text = "Media Type";
            lblMediaType.Size = new System.Drawing.Size(150,18);
            lblMediaType.Location = new Point(20,50);
            lblMediaType.BackColor = Color.Transparent;
            lblMediaType.ForeColor = Color.White;
            this.Controls.Add(lblMediaType);

            txtMediaType = new System.Windows.Forms.TextBox();
            txtMediaType.Size = new System.Drawing.Size(120,15);
            txtMediaType.Location = new Point(170,50);
            txtMediaType.BackColor = Color.White;
            txtMediaType.ForeColor = Color.Black;
            this.Controls.Add(txtMediaType);

            lblMediaTitle = new System.Windows.Forms.Label();
            lblMediaTitle.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            lblMediaTitle.Text = "Media Title";
            lblMediaTitle.Size = new System.Drawing.Size(150,15);
            lblMediaTitle.Location = new Point(20,80);
            lblMediaTitle.BackColor = Color.Transparent;
            lblMediaTitle.ForeColor = Color.White;
            this.Controls.Add(lblMediaTitle);

            txtMediaTitle = new System.Windows.Forms.TextBox();
            // Box widths follow the expected text: 220 for title and genre, 120 for type, status
            // and platform, and 60 for year and both season fields.
            txtMediaTitle.Size = new System.Drawing.Size(220,15);
            txtMediaTitle.Location = new Point(170,80);
            txtMediaTitle.BackColor = Color.White;
            txtMediaTitle.ForeColor = Color.Black;
            this.Controls.Add(txtMediaTitle);

            lblMediaGenre = new System.Windows.Forms.Label();
            lblMediaGenre.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            lblMediaGenre.Text = "Media Genre";
            lblMediaGenre.Size = new System.Drawing.Size(150,15);
            lblMediaGenre.Location = new Point(20,110);
            lblMediaGenre.BackColor = Color.Transparent;
            lblMediaGenre.ForeColor = Color.White;
            this.Controls.Add(lblMediaGenre);

            txtMediaGenre = new System.Windows.Forms.TextBox();
            txtMediaGenre.Size = new System.Drawing.Size(220,15);
            txtMediaGenre.Location = new Point(170,110);
            txtMediaGenre.BackColor = Color.White;
            txtMediaGenre.ForeColor = Color.Black;
            this.Controls.Add(txtMediaGenre);

            lblMediaYear = new System.Windows.Forms.Label();
            lblMediaYear.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            lblMediaYear.Text = "Media Year";
            lblMediaYear.Size = new System.Drawing.Size(150,15);
            lblMediaYear.Location = new Point(20,140);
            lblMediaYear.BackColor = Color.Transparent;
            lblMediaYear.ForeColor = Color.White;
            this.Controls.Add(lblMediaYear);

            txtMediaYear = new System.Windows.Forms.TextBox();
            txtMediaYear.Size = new System.Drawing.Size(60,15);
            txtMediaYear.Location = new Point(170,140);
            txtMediaYear.BackColor = Color.White;
            txtMediaYear.ForeColor = Color.Black;
            this.Controls.Add(txtMediaYear);

            lblVideoSeason = new System.Windows.Forms.Label();
            lblVideoSeason.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            lblVideoSeason.Text = "Video Season";
            lblVideoSeason.Size = new System.Drawing.Size(150,20);
            lblVideoSeason.Location = new Point(20,170);
            lblVideoSeason.BackColor = Color.Transparent;
            lblVideoSeason.ForeColor = Color.White;
            this.Controls.Add(lblVideoSeason);

            txtVideoSeason = new System.Windows.Forms.TextBox();
            txtVideoSeason.Size = new System.Drawing.Size(60,15);
            txtVideoSeason.Location = new Point(170,170);
            txtVideoSeason.BackColor = Color.White;
            txtVideoSeason.ForeColor = Color.Black;
            this.Controls.Add(txtVideoSeason);

            lblVideoSeasonNo = new System.Windows.Forms.Label();
            lblVideoSeasonNo.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            lblVideoSeasonNo.Text = "Video Season Number";
            lblVideoSeasonNo.Size = new System.Drawing.Size(150,20);
            lblVideoSeasonNo.Location = new Point(20,200);
            lblVideoSeasonNo.BackColor = Color.Transparent;
            lblVideoSeasonNo.ForeColor = Color.White;
            this.Controls.Add(lblVideoSeasonNo);

            txtVideoSeasonNo = new System.Windows.Forms.TextBox();
            txtVideoSeasonNo.Size = new System.Drawing.Size(60,15);
            txtVideoSeasonNo.Location = new Point(170,200);
            txtVideoSeasonNo.BackColor = Color.White;
            txtVideoSeasonNo.ForeColor = Color.Black;
            this.Controls.Add(txtVideoSeasonNo);

            lblMediaStatus = new System.Windows.Forms.Label();
            lblMediaStatus.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            lblMediaStatus.Text = "Media Status";
            lblMediaStatus.Size = new System.Drawing.Size(150,15);
            lblMediaStatus.Location = new Point(20,230);
            lblMediaStatus.BackColor = Color.Transparent;
            lblMediaStatus.ForeColor = Color.White;
            this.Controls.Add(lblMediaStatus);

            txtMediaStatus = new System.Windows.Forms.TextBox();
            txtMediaStatus.Size = new System.Drawing.Size(120,15);
            txtMediaStatus.Location = new Point(170,230);
            txtMediaStatus.BackColor = Color.White;
            txtMediaStatus.ForeColor = Color.Black;
            this.Controls.Add(txtMediaStatus);

            lblMediaPlatform = new System.Windows.Forms.Label();
            lblMediaPlatform.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            lblMediaPlatform.Text = "Media Platform";
            lblMediaPlatform.Size = new System.Drawing.Size(150,20);
            lblMediaPlatform.Location = new Point(20,260);
            lblMediaPlatform.BackColor = Color.Transparent;
            lblMediaPlatform.ForeColor = Color.White;
            this.Controls.Add(lblMediaPlatform);

            txtMediaPlatform = new System.Windows.Forms.TextBox();
            txtMediaPlatform.Size = new System.Drawing.Size(120,15);
            txtMediaPlatform.Location = new Point(170,260);
            txtMediaPlatform.BackColor = Color.White;
            txtMediaPlatform.ForeColor = Color.Black;
            this.Controls.Add(txtMediaPlatform);

            // This label has no text box beside it, so it takes no part in Submit or Clear.
            lblSignOut = new System.Windows.Forms.Label();
            lblSignOut.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            lblSignOut.Text = "Signed Out Users";
            lblSignOut.Size = new System.Drawing.Size(150,18);
            lblSignOut.Location = new Point(20,290);
            lblSignOut.BackColor = Color.Transparent;
            lblSignOut.ForeColor = Color.White;
            this.Controls.Add(lblSignOut);

            // The three buttons share y = 330 and start 100 pixels apart from x = 40, so each
            // 80-pixel button leaves a 20-pixel gap before the next.
            btnSubmit = new System.Windows.Forms.Button();
            btnSubmit.Size = new System.Drawing.Size(80,25);
            btnSubmit.Location = new Point(40,330);
            btnSubmit.Font = new Font("Century Gothic", 11, FontStyle.Bold);
            btnSubmit.Text = "Submit";
            this.Controls.Add(btnSubmit);
            // Handlers are attached in Load rather than in InitializeComponent. Load runs once per
            // form, so each click calls its handler exactly once.
            btnSubmit.Click += new System.EventHandler(btnActionSubmit);

            btnClear = new System.Windows.Forms.Button();
            btnClear.Size = new System.Drawing.Size(80,25);
            btnClear.Location = new Point(140,330);
            btnClear.Font = new Font("Century Gothic", 11, FontStyle.Bold);
            btnClear.Text = "Clear";
            this.Controls.Add(btnClear);
            btnClear.Click += new System.EventHandler(btnActionClear);

            btnExit = new System.Windows.Forms.Button();
            btnExit.Size = new System.Drawing.Size(80,25);
            btnExit.Font = new Font("Century Gothic", 11, FontStyle.Bold);
            btnExit.Location = new Point(240,330);
            btnExit.Text = "Cancel";
            this.Controls.Add(btnExit);
            btnExit.Click += new System.EventHandler(btnActionExit);

            // From here on the form's font and Name are reset after Load. Adding btnExit a second
            // time has no effect, because a control already in the collection is not duplicated.
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(btnExit);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "MediaForm";
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Opens a new MainForm each time instead of returning to an earlier one, and closes this
        /// form.
        /// </summary>
        public void btnActionExit(Object Sender, EventArgs e){
            //Initializing the main form
            MainForm mainform = new MainForm();
            // The new menu is shown before Close, so a window stays on screen during the switch.
            // The fresh MainForm runs its own Load and reads its images again.
            mainform.Show();
            this.Close();
        }

        /// <summary>
        /// Each parameter gets the box's Text as a string, so AddWithValue sends every value as
        /// text and the server converts it to the column's type. An empty box sends an empty string
        /// rather than NULL, since TextBox.Text is never null. The boxes keep their text
        /// afterwards, so pressing Submit again sends the same eight values.
        /// </summary>
        public void btnActionSubmit(Object Sender, EventArgs e){
            // The column list and the VALUES list pair up by position, so reordering one without
            // the other stores values in the wrong columns. The parameter names only have to match
            // the AddWithValue calls below.
            SqlCommand cmd = new SqlCommand("INSERT INTO media (mediaType, mediaTitle, mediaGenre, mediaYear, videoSeason, videoSeasonNo, mediaStatus, mediaPlatform) VALUES (@mediaType, @mediaTitle, @mediaGenre, @mediaYear, @videoSeason, @videoSeasonNo, @mediaStatus, @mediaPlatform)", conn);
            cmd.Parameters.AddWithValue("@mediaType", txtMediaType.Text);
            cmd.Parameters.AddWithValue("@mediaTitle", txtMediaTitle.Text);
            cmd.Parameters.AddWithValue("@mediaGenre", txtMediaGenre.Text);
            cmd.Parameters.AddWithValue("@mediaYear", txtMediaYear.Text);
            cmd.Parameters.AddWithValue("@videoSeason", txtVideoSeason.Text);
            cmd.Parameters.AddWithValue("@videoSeasonNo", txtVideoSeasonNo.Text);
            cmd.Parameters.AddWithValue("@mediaStatus", txtMediaStatus.Text);
            cmd.Parameters.AddWithValue("@mediaPlatform", txtMediaPlatform.Text);
            // The command runs on conn, and its execution is left to Program.ExecuteCommand.
            Program.ExecuteCommand(cmd);
        }

        /// <summary>
        /// Walks only the form's direct children, which is where Load put all eight text boxes.
        /// Labels and buttons fail the type test and keep their text. Setting Text does not change
        /// the Controls collection, so editing inside the foreach is allowed. For example, after a
        /// Submit the boxes still hold the values just sent, and Clear blanks them for the next
        /// entry.
        /// </summary>
        public void btnActionClear(Object Sender, EventArgs e){
            foreach (Control control in this.Controls)
                if (control is TextBox) control.Text = "";
        }

        /// <summary>
        /// Control.Dispose also disposes the child controls in Controls, so the labels, boxes and
        /// buttons built in Load are released with the form. The components container matters only
        /// if something is added to it.
        /// </summary>
        protected override void Dispose(bool disposing) {
		if( disposing && components != null ) {
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Sets only form-level defaults and the Load hookup. Load later replaces the 284 × 264
	/// ClientSize with a 500 × 500 Size and the Text with "Add New Media".
	/// </summary>
	void InitializeComponent() {
	    
		this.SuspendLayout();
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size( 284, 264 );
		this.Name = "MediaForm";
		this.Text = "MediaForm";
		this.Load += new System.EventHandler( MediaForm_Load );
		this.ResumeLayout( false );
	}
    }
}
