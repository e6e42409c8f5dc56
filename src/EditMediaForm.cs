/*
 * Overwrites columns of existing rows in the media table with values typed into text boxes. Media
 * Type and Media Title form the lookup key in the WHERE clause, and the other six boxes supply the
 * new values, so every matching row gets all six columns replaced. Nothing is read from the
 * database first, so the key must be typed exactly as stored, and every column is rewritten from
 * whatever the boxes hold. As with the user form, the controls exist only after EditMediaForm_Load
 * runs, and the Submit, Clear and Cancel handlers are attached there.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

namespace VideoDB {
    public class EditMediaForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        #region Variables declaration

        private Label lblWindowTitle;
        private Label lblMediaTitle;
        private Label lblMediaGenre;
        private Label lblMediaYear;
        private Label lblMediaType;
        private Label lblMediaStatus;
        private Label lblSignOut;
        private Label lblVideoSeason;
		private Label lblMediaPlatform;
		private Label lblVideoSeasonNo;
        private TextBox txtMediaTitle;
        private TextBox txtMediaGenre;
        private TextBox txtMediaYear;
        private TextBox txtMediaStatus;
		private TextBox txtMediaType;
        private TextBox txtVideoSeason;
		private TextBox txtMediaPlatform;
		private TextBox txtVideoSeasonNo;


        private Button btnSubmit;
        private Button btnClear;
        private Button btnExit;

        #endregion

        public EditMediaForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed resources are released only on an explicit Dispose, not from the finalizer;
            // the base call runs either way.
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
        /// Only the base size, name and caption are set here, plus the Load subscription; all
        /// visible controls are created in EditMediaForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Name = "EditMediaForm";
            this.Text = "EditMediaForm";
            this.Load += new System.EventHandler(this.EditMediaForm_Load);
            this.ResumeLayout(false);

        }
		
		
        private void EditMediaForm_Load(System.Object sender, System.EventArgs e)
        {
            this.Text = "Edit Media";
			// The 600 by 600 outer size replaces the 284 by 264 client size from
			// InitializeComponent, leaving room for nine field rows.
			this.Size = new Size(600, 600);
			// Image.FromFile throws if this image is missing beside the executable, and then no
			// control below is created.
			Bitmap bmp = (Bitmap)Bitmap.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/images/citp_apr_2008_grey_background4.jpg");
			this.BackgroundImage = bmp;
			
			lblWindowTitle = new Label();
			lblWindowTitle.Font = new Font("Century Gothic", 13, FontStyle.Bold);
			lblWindowTitle.Text = "Edit Media to the Database";
			lblWindowTitle.Size = new Size(350, 20);
			lblWindowTitle.Location = new Point(100, 10);
			lblWindowTitle.BackColor = Color.Transparent;
			lblWindowTitle.ForeColor = Color.White;
			this.Controls.Add(lblWindowTitle);
			
			
			lblMediaType = new Label();
			lblMediaType.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblMediaType.Text = "Media Type";
			lblMediaType.Size = new Size(150, 18);
			// Media Type is the first row at y=50; rows follow every 30 pixels down to Signed Out
			// Users at y=290: 50, 80, 110, 140, 170, 200, 230, 260, 290.
			lblMediaType.Location = new Point(20, 50);
			lblMediaType.BackColor = Color.Transparent;
			lblMediaType.ForeColor = Color.White;
			this.Controls.Add(lblMediaType);
			
			txtMediaType = new TextBox();
			txtMediaType.Size = new Size(120, 15);
			txtMediaType.Location = new Point(170, 50);
			txtMediaType.BackColor = Color.White;
			txtMediaType.ForeColor = Color.Black;
			this.Controls.Add(txtMediaType);
			
			lblMediaTitle = new Label();
			lblMediaTitle.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblMediaTitle.Text = "Media Title";
			lblMediaTitle.Size = new Size(150, 15);
			lblMediaTitle.Location = new Point(20, 80);
			lblMediaTitle.BackColor = Color.Transparent;
			lblMediaTitle.ForeColor = Color.White;
			this.Controls.Add(lblMediaTitle);
			
			txtMediaTitle = new TextBox();
			// Title and genre boxes are 220 wide, year and both season boxes 60, and type, status
			// and platform 120.
			txtMediaTitle.Size = new Size(220, 15);
			txtMediaTitle.Location = new Point(170, 80);
			txtMediaTitle.BackColor = Color.White;
			txtMediaTitle.ForeColor = Color.Black;
			this.Controls.Add(txtMediaTitle);
		
			lblMediaGenre = new Label();
			lblMediaGenre.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblMediaGenre.Text = "Media Genre";
			lblMediaGenre.Size = new Size(150, 15);
			lblMediaGenre.Location = new Point(20, 110);
			lblMediaGenre.BackColor = Color.Transparent;
			lblMediaGenre.ForeColor = Color.White;
			this.Controls.Add(lblMediaGenre);
			
			txtMediaGenre = new TextBox();
			txtMediaGenre.Size = new Size(220, 15);
			txtMediaGenre.Location = new Point(170, 110);
			txtMediaGenre.BackColor = Color.White;
			txtMediaGenre.ForeColor = Color.Black;
			this.Controls.Add(txtMediaGenre);
			
			lblMediaYear = new Label();
			lblMediaYear.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblMediaYear.Text = "Media Year";
			lblMediaYear.Size = new Size(150, 15);
			lblMediaYear.Location = new Point(20, 140);
			lblMediaYear.BackColor = Color.Transparent;
			lblMediaYear.ForeColor = Color.White;
			this.Controls.Add(lblMediaYear);
			
			txtMediaYear = new TextBox();
			txtMediaYear.Size = new Size(60, 15);
			txtMediaYear.Location = new Point(170, 140);
			txtMediaYear.BackColor = Color.White;
			txtMediaYear.ForeColor = Color.Black;
			this.Controls.Add(txtMediaYear);
			
			lblVideoSeason = new Label();
			lblVideoSeason.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblVideoSeason.Text = "Video Season";
			lblVideoSeason.Size = new Size(150, 20);
			lblVideoSeason.Location = new Point(20, 170);
			lblVideoSeason.BackColor = Color.Transparent;
			lblVideoSeason.ForeColor = Color.White;
			this.Controls.Add(lblVideoSeason);
			
			txtVideoSeason = new TextBox();
			txtVideoSeason.Size = new Size(60, 15);
			txtVideoSeason.Location = new Point(170, 170);
			txtVideoSeason.BackColor = Color.White;
			txtVideoSeason.ForeColor = Color.Black;
			this.Controls.Add(txtVideoSeason);
			
			lblVideoSeasonNo = new Label();
			lblVideoSeasonNo.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblVideoSeasonNo.Text = "Video Season Number";
			lblVideoSeasonNo.Size = new Size(150, 20);
			lblVideoSeasonNo.Location = new Point(20, 200);
			lblVideoSeasonNo.BackColor = Color.Transparent;
			lblVideoSeasonNo.ForeColor = Color.White;
			this.Controls.Add(lblVideoSeasonNo);
			
			txtVideoSeasonNo = new TextBox();
			txtVideoSeasonNo.Size = new Size(60, 15);
			txtVideoSeasonNo.Location = new Point(170, 200);
			txtVideoSeasonNo.BackColor = Color.White;
			txtVideoSeasonNo.ForeColor = Color.Black;
			this.Controls.Add(txtVideoSeasonNo);
		
			lblMediaStatus = new Label();
			lblMediaStatus.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblMediaStatus.Text = "Media Status";
			lblMediaStatus.Size = new Size(150, 15);
			lblMediaStatus.Location = new Point(20, 230);
			lblMediaStatus.BackColor = Color.Transparent;
			lblMediaStatus.ForeColor = Color.White;
			this.Controls.Add(lblMediaStatus);
			
			txtMediaStatus = new TextBox();
			txtMediaStatus.Size = new Size(120, 15);
			txtMediaStatus.Location = new Point(170, 230);
			txtMediaStatus.BackColor = Color.White;
			txtMediaStatus.ForeColor = Color.Black;
			this.Controls.Add(txtMediaStatus);
			
			lblMediaPlatform = new Label();
			lblMediaPlatform.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblMediaPlatform.Text = "Media Platform";
			lblMediaPlatform.Size = new Size(150, 20);
			lblMediaPlatform.Location = new Point(20, 260);
			lblMediaPlatform.BackColor = Color.Transparent;
			lblMediaPlatform.ForeColor = Color.White;
			this.Controls.Add(lblMediaPlatform);
			
			txtMediaPlatform = new TextBox();
			txtMediaPlatform.Size = new Size(120, 15);
			txtMediaPlatform.Location = new Point(170, 260);
			txtMediaPlatform.BackColor = Color.White;
			txtMediaPlatform.ForeColor = Color.Black;
			this.Controls.Add(txtMediaPlatform);
			
			lblSignOut = new Label();
			lblSignOut.Font = new Font("Century Gothic", 10, FontStyle.Regular);
			lblSignOut.Text = "Signed Out Users";
			lblSignOut.Size = new Size(150, 18);
			lblSignOut.Location = new Point(20, 290);
			lblSignOut.BackColor = Color.Transparent;
			lblSignOut.ForeColor = Color.White;
			this.Controls.Add(lblSignOut);
			
			// The button row sits at y=330, below the last field row at y=290.
			btnSubmit = new Button();
			btnSubmit.Size = new Size(80, 25);
			btnSubmit.Location = new Point(40, 330);
			btnSubmit.Font = new Font("Century Gothic", 11, FontStyle.Bold);
			btnSubmit.Text = "Submit";
			this.Controls.Add(btnSubmit);
			// Attaching handlers only after every text box exists means Submit never reads a null
			// field.
			btnSubmit.Click += new EventHandler(this.btnActionSubmit);
			
			btnClear = new Button();
			btnClear.Size = new Size(80, 25);
			btnClear.Location = new Point(140, 330);
			btnClear.Font = new Font("Century Gothic", 11, FontStyle.Bold);
			btnClear.Text = "Clear";
			this.Controls.Add(btnClear);
			btnClear.Click += new EventHandler(this.btnActionClear);
			
			btnExit = new Button();
			btnExit.Size = new Size(80, 25);
			btnExit.Font = new Font("Century Gothic", 11, FontStyle.Bold);
			btnExit.Location = new Point(240, 330);
			btnExit.Text = "Cancel";
			this.Controls.Add(btnExit);
			btnExit.Click += new EventHandler(this.btnActionExit);
			
            // This closing block runs after all the controls are added.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(btnExit);
            // Controls with their own font keep it; only the text boxes, which set none, inherit
            // this Tahoma font.
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "EditMediaForm";
            this.ResumeLayout(false);

        }
		
		/// <summary>
		/// This opens a new main window on every Cancel and closes this form.
		/// </summary>
		public void btnActionExit(object Sender, EventArgs e)
        {
			// Cancel writes nothing; the typed values are lost when this form closes.
			MainForm MainForm = new MainForm();
            MainForm.Show();
			this.Close(); 
        }

        /// <summary>
        /// Sets the other six fields of the media with that Media Type and Media Title.
        /// </summary>
        public void btnActionSubmit(Object Sender, EventArgs e){
            // If no row has both that type and title, nothing changes; if several do, for example
            // two seasons of one series stored as separate rows, every one of them receives the
            // same six values, because neither season column is part of the key.
            SqlCommand cmd = new SqlCommand("UPDATE media SET mediaGenre=@mediaGenre, mediaYear=@mediaYear, videoSeason=@videoSeason, videoSeasonNo=@videoSeasonNo, mediaStatus=@mediaStatus, mediaPlatform=@mediaPlatform WHERE mediaType=@mediaType AND mediaTitle=@mediaTitle", new SqlConnection(Program.connetionString));
            // An empty box sends an empty string, not NULL, so clearing a box and submitting
            // overwrites that column with an empty string rather than leaving it unchanged.
            cmd.Parameters.AddWithValue("@mediaGenre", txtMediaGenre.Text);
            // Year and the season values go in as strings; any conversion to the column's type
            // happens in the database.
            cmd.Parameters.AddWithValue("@mediaYear", txtMediaYear.Text);
            cmd.Parameters.AddWithValue("@videoSeason", txtVideoSeason.Text);
            cmd.Parameters.AddWithValue("@videoSeasonNo", txtVideoSeasonNo.Text);
            cmd.Parameters.AddWithValue("@mediaStatus", txtMediaStatus.Text);
            cmd.Parameters.AddWithValue("@mediaPlatform", txtMediaPlatform.Text);
            // Key matching follows the database's comparison rules, so whether case matters
            // depends on the column's collation.
            cmd.Parameters.AddWithValue("@mediaType", txtMediaType.Text);
            cmd.Parameters.AddWithValue("@mediaTitle", txtMediaTitle.Text);
            // The connection is created but not opened here; everything done with it afterwards
            // happens inside Program.ExecuteCommand.
            Program.ExecuteCommand(cmd);
        }

        public void btnActionClear(Object Sender, EventArgs e){
            // All eight text boxes are direct children of the form, so both key boxes are emptied
            // along with the six value boxes.
            foreach (Control control in this.Controls)
                if (control is TextBox) control.Text = "";
        }
    }
}
