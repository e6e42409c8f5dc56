/*
 * Shows a menu of six picture buttons, each leading to another screen. The constructor only hooks
 * Load. MainForm_Load sets the window size and background, then builds the buttons one by one,
 * each with its image file, position and Click handler. Every handler constructs its target form,
 * shows it and closes this menu, so moving between screens creates new forms instead of keeping
 * one menu alive. The button fields stay null until Load has run.
 */
namespace VideoDB {

    //Using libraries
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Main menu with six image buttons arranged in a 2 × 3 grid. Each button opens its own screen
    /// and closes this one.
    /// </summary>
    public class MainForm : Form {

        //Declaring buttons to be used
        private System.Windows.Forms.Button btnAddNewUser;
        private System.Windows.Forms.Button btnEditUser;
        private System.Windows.Forms.Button btnAddMedia;
        private System.Windows.Forms.Button btnEditMedia;
        private System.Windows.Forms.Button btnCheckIn;
        private System.Windows.Forms.Button btnCheckOut;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only InitializeComponent runs here, and it hooks Load. The buttons and their images are
        /// created later, when the form is first shown.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each button block below repeats the form-wide AutoScaleMode, Font and Name settings with
        /// the same values. The scaling base, AutoScaleDimensions, is set once in InitializeComponent.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e){

            //Setting the text for this form
            this.Text = "Main Form";
            // The 720 × 400 outer size replaces the 284 × 264 client size from InitializeComponent
            // and fits two 308-pixel columns. The first ends at 40 + 308 = 348, and the second
            // starts 12 pixels later at 360 and ends at 668.
            this.Size = new System.Drawing.Size(720,400);

            //Initializing the background image for this form
            Bitmap bmp = (Bitmap)Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/images/backgroundtile.jpg");
            // BackgroundImageLayout defaults to Tile, so the image repeats to fill the window at
            // any size.
            this.BackgroundImage = bmp;
            this.BackColor = Color.Black;

            //Initializing the button to add a new user
            btnAddNewUser = new System.Windows.Forms.Button();
            // Each button reads its own image with Image.FromFile. A missing file throws and ends
            // Load, leaving only the buttons added before it. GDI+ keeps a file loaded this way
            // locked while its image is in use.
            btnAddNewUser.Image = (Image)(Bitmap)Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/images/btnAddNewUser_Blue.jpg");
            // Rows are 100 pixels apart at y = 20, 120 and 220. With 75-pixel buttons that leaves
            // a 25-pixel gap, and the last row ends at 295.
            btnAddNewUser.Location = new System.Drawing.Point(40, 20);
            btnAddNewUser.Name = "btnAddNewUser";
            btnAddNewUser.Size = new System.Drawing.Size(308, 75);
            // All six buttons share TabIndex 1, so the value does not set an order among them.
            btnAddNewUser.TabIndex = 1;
            btnAddNewUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAddNewUser.UseVisualStyleBackColor = true;
            btnAddNewUser.BackColor = System.Drawing.Color.Transparent;
            // Handlers are attached in Load, which runs once per MainForm, so each click fires its
            // handler once.
            btnAddNewUser.Click += new System.EventHandler(btnActionAddUser);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(btnAddNewUser);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "MainForm";
            this.ResumeLayout(false);

            //Initializing the button to edit users in the database
            btnEditUser = new System.Windows.Forms.Button();
            btnEditUser.Image = (Image)(Bitmap)Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/images/btnEditUser_Blue.jpg");
            // Only this button sets ImageAlign, which puts its picture at the left edge. The other
            // five keep the default centred image.
            btnEditUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEditUser.Location = new System.Drawing.Point(360, 20);
            btnEditUser.Name = "btnEditUser";
            btnEditUser.Size = new System.Drawing.Size(308, 75);
            btnEditUser.TabIndex = 1;
            btnEditUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEditUser.UseVisualStyleBackColor = true;
            btnEditUser.BackColor = System.Drawing.Color.Transparent;
            btnEditUser.Click += new System.EventHandler(btnActionEditUser);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(btnEditUser);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "MainForm";
            this.ResumeLayout(false);

            //Initializing the button to add new media
            btnAddMedia = new System.Windows.Forms.Button();
            btnAddMedia.Image = (Image)(Bitmap)Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/images/btnAddMedia_Blue.jpg");
            btnAddMedia.Location = new System.Drawing.Point(40, 120);
            // Three buttons have Name strings that differ from their field names: btnAddNewMedia,
            // btnCheckINMedia and btnCheckOUTMedia. A lookup in Controls by key must use the
            // string, not the field name.
            btnAddMedia.Name = "btnAddNewMedia";
            btnAddMedia.Size = new System.Drawing.Size(308, 75);
            btnAddMedia.TabIndex = 1;
            btnAddMedia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAddMedia.UseVisualStyleBackColor = true;
            btnAddMedia.BackColor = System.Drawing.Color.Transparent;
            btnAddMedia.Click += new System.EventHandler(btnActionAddMedia);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(btnAddMedia);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "MainForm";
            this.ResumeLayout(false);

            //Initializing the button to edit media in the database
            btnEditMedia = new System.Windows.Forms.Button();
            btnEditMedia.Image = (Image)(Bitmap)Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/images/btnEditMedia_Blue.jpg");
            btnEditMedia.Location = new System.Drawing.Point(360, 120);
            btnEditMedia.Name = "btnEditMedia";
            btnEditMedia.Size = new System.Drawing.Size(308, 75);
            btnEditMedia.TabIndex = 1;
            btnEditMedia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnEditMedia.UseVisualStyleBackColor = true;
            btnEditMedia.BackColor = System.Drawing.Color.Transparent;
            btnEditMedia.Click += new System.EventHandler(btnActionEditMedia);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(btnEditMedia);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "MainForm";
            this.ResumeLayout(false);

            //Initializing the button to check in media that's already signed out
            btnCheckIn = new System.Windows.Forms.Button();
            btnCheckIn.Image = (Image)(Bitmap)Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/images/btnCheckInMedia_Blue.jpg");
            btnCheckIn.Location = new System.Drawing.Point(40, 220);
            btnCheckIn.Name = "btnCheckINMedia";
            btnCheckIn.Size = new System.Drawing.Size(308, 75);
            btnCheckIn.TabIndex = 1;
            btnCheckIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCheckIn.UseVisualStyleBackColor = true;
            btnCheckIn.BackColor = System.Drawing.Color.Transparent;
            btnCheckIn.Click += new System.EventHandler(btnActionCheckIN);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(btnCheckIn);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "MainForm";
            this.ResumeLayout(false);

            //Initializing the button to check out media in the database
            btnCheckOut = new System.Windows.Forms.Button();
            btnCheckOut.Image = (Image)(Bitmap)Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/images/btnCheckOutMedia_Blue.jpg");
            btnCheckOut.Location = new System.Drawing.Point(360, 220);
            btnCheckOut.Name = "btnCheckOUTMedia";
            btnCheckOut.Size = new System.Drawing.Size(308, 75);
            btnCheckOut.TabIndex = 1;
            btnCheckOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCheckOut.UseVisualStyleBackColor = true;
            btnCheckOut.BackColor = System.Drawing.Color.Transparent;
            btnCheckOut.Click += new System.EventHandler(btnActionCheckOUT);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(btnCheckOut);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "MainForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each handler below creates a fresh form and closes this menu.
        /// Returning from a sub-form therefore builds another MainForm, as AddMediaForm's Cancel
        /// does.
        /// </summary>
        public void btnActionAddUser(Object Sender, EventArgs e){
            // The new form is shown before Close, so a window stays on screen during the switch.
            // No data is passed, and the new form starts from its parameterless constructor.
            AddUserForm adduserFrm = new AddUserForm();
            adduserFrm.Show();
            this.Close();
        }

        public void btnActionEditUser(Object Sender, EventArgs e){
            EditUserForm edituserFrm = new EditUserForm();
            edituserFrm.Show();
            this.Close();
        }

        public void btnActionAddMedia(Object Sender, EventArgs e){
            // Each fresh MainForm reruns MainForm_Load, so the background and all six button
            // images are read from disk again on every return.
            AddMediaForm addmediaFrm = new AddMediaForm();
            addmediaFrm.Show();
            this.Close();
        }

        public void btnActionEditMedia(Object Sender, EventArgs e){
            EditMediaForm editmediaFrm = new EditMediaForm();
            editmediaFrm.Show();
            this.Close();
        }

        public void btnActionCheckIN(Object Sender, EventArgs e){
            // CheckIN and CheckOUT are used here only through their parameterless constructors and
            // Show.
            CheckIN checkinFrm = new CheckIN();
            checkinFrm.Show();
            this.Close();
        }

        public void btnActionCheckOUT(Object Sender, EventArgs e){
            CheckOUT checkoutFrm = new CheckOUT();
            checkoutFrm.Show();
            this.Close();
        }

        /// <summary>
        /// base.Dispose also disposes the six buttons held in Controls, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
		if( disposing && components != null ) {
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Sets form-level defaults and the Load hookup. Load later replaces the ClientSize with a 720
	/// × 400 Size and the Text with "Main Form".
	/// </summary>
	void InitializeComponent() {
	    
		this.SuspendLayout();
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size( 284, 264 );
		this.Name = "MainForm";
		this.Text = "MainForm";
		this.Load += new System.EventHandler( MainForm_Load );
		this.ResumeLayout( false );
	}
    }
}
