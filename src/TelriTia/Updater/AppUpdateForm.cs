/*
 * Shows a software or firmware update dialog with four tab pages (offer, progress, up-to-date and
 * error), which SwitchPage selects by name, while the host program supplies the actual work
 * through public delegate fields. The host fills in the text with SetVersions or
 * SetFirmwareVersion and SetReleaseNotes, sets Opener and StartUpPage, then drives the progress
 * page with UpdateProgress, SwitchPage("install") or ShowError. Skip, remind, relaunch and the two
 * OK buttons close the form; install moves to the progress page; cancel leaves the form open.
 * Release notes are rendered in a WebBrowser that is hidden while the base class resizes the
 * window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using TelriTia.Controls;
using GFWizardBase;

namespace TelriTia.Updater
{
    public class AppUpdateForm : LocalizedForm
    {
        /// <summary>
        /// Callbacks assigned by the host; any may stay null, and every button handler checks for
        /// null before invoking, so an unset callback only skips that action.
        /// </summary>
        public SkipUpdateHandler           SkipUpdate;
        public RemindMeLaterHandler        RemindMeLater;
        public InstallUpdateHandler        InstallUpdate;
        public DownloadHandler             Download;
        public CancelDownloadHandler       CancelDownload;

        private string statusText = "";

        /// <summary>
        /// Latest version, shortened to three parts by SetVersions or stored unchanged by
        /// SetFirmwareVersion.
        /// </summary>
        private string _latestVersion;
        private string _opener;

        private System.ComponentModel.IContainer    components;
        private System.Windows.Forms.PictureBox     pictureBox1;
        private TelriTia.Controls.CustomTabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.WebBrowser releaseNotes;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btn_skip;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btn_install;
        private System.Windows.Forms.Button btn_remindLater;
        private System.Windows.Forms.Label lbl_release_notes;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lbl_header;
        private System.Windows.Forms.Label lbl_desc;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btn_InstallRelaunch;
        private System.Windows.Forms.Label lbl_up_to_date;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label lbl_upToDate_desc;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label lbl_error_desc;
        private System.Windows.Forms.Label lbl_error;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Button btn_errOK;
        
        public AppUpdateForm()
        {
            // Controls must exist before SetStrings writes their texts, so InitializeComponent
            // runs first.
            InitializeComponent();

            SetStrings();

            SetScalingFactor();

            Application.EnableVisualStyles();

            // The base class raises these around ResizeWindow; the handlers below hide the release
            // notes browser and show it again.
            BeforeResizeWindow += OnBeforeResizeWindow;
            AfterResizeWindow += OnAfterResizeWindow;
        }

        /// <summary>
        /// Localizes the offer-page buttons, header and cancel text through _t; SetFirmwareVersion
        /// later overwrites lbl_header, so it must be called after construction.
        /// </summary>
        protected override void SetStrings()
        {
            lbl_header.Text = _t("new_version_desc");
            btn_remindLater.Text = _t("remind_me_later");
            btn_install.Text = _t("install_update");
            btn_skip.Text = _t("skip_this_version");
            lbl_release_notes.Text = _t("release_notes");
            btn_cancel.Text = _t("cancel");
        }

        /// <summary>
        /// Shows the progress page first, then runs Download on a thread-pool thread so the click
        /// handler returns at once; nothing here waits for or observes the task.
        /// </summary>
        private void btn_install_Click(object sender, EventArgs e)
        {
            SwitchPage("download");

            if (Download != null)
            {
                Task.Run(new Action(() => Download()));
            }
        }

        private void btn_remindLater_Click(object sender, EventArgs e)
        {
            if (RemindMeLater != null)
            {
                RemindMeLater();
            }

            Close();
        }

        private void btn_skip_Click(object sender, EventArgs e)
        {
            if (SkipUpdate != null)
            {
                SkipUpdate();
            }

            Close();
        }

        /// <summary>
        /// Only signals the host; the form stays open so the host can switch the page or close it.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            if (CancelDownload != null)
            {
                CancelDownload();
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_errOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_InstallRelaunch_Click(object sender, EventArgs e)
        {
            if (InstallUpdate != null)
            {
                InstallUpdate();
            }

            Close();
        }

        private bool IsFirmwareUpdater
        {
            get { return Opener == "firmwareupdater"; }
        }

        /// <summary>
        /// Setting "firmwareupdater" retitles the form, disables skipping and relabels the relaunch
        /// button; any other value, including null, restores the software-update texts.
        /// IsFirmwareUpdater reads this value when the install page is shown.
        /// </summary>
        public string Opener
        {
            get { return _opener; }
            set
            {
                _opener = value;

                if (_opener == "firmwareupdater")
                {
                    this.Text = _t("Firmware_Update");
                    btn_skip.Enabled = false;
                    btn_InstallRelaunch.Text = _t("Update");
                }
                else
                {
                    this.Text = _t("sw_update");
                    btn_skip.Enabled = true;
                    btn_InstallRelaunch.Text = _t("install_relaunch");
                }
            }
        }

        /// <summary>
        /// Write-only; takes the initial-load path of SwitchPage, which also sets Width and Height
        /// directly before resizing.
        /// </summary>
        public string StartUpPage
        {
            set { this.SwitchPage(value, true); }
        }

        public void SwitchPage(string name)
        {
            SwitchPage(name, false);
        }

        /// <summary>
        /// Maps page names to tab indices: "main" or any unknown name gives 0, "download",
        /// "checking" and "install" give 1, "up-to-date" gives 2, and "error" gives 3. Only "main"
        /// gets the form size; every other name gets the dialog size, so an unknown name shows the
        /// offer page at dialog size.
        /// </summary>
        private void SwitchPage(string name, bool initialLoad)
        {
            // set the window size before the layout is loaded
            if (initialLoad)
            {
                if (name == "main")
                {
                    this.Width = GetFormWidth();
                    this.Height = GetFormHeight();
                }
                else 
                {
                    this.Width = GetDialogWidth();
                    this.Height = GetDialogHeight();
                }
            }

            if (name == "main")
            {
                // force the window size to make room for the scrollbar
                ResizeWindow(GetFormWidth() + 30, GetFormHeight());
            }
            else
            {
                ResizeWindow(GetDialogWidth(), GetDialogHeight());
            }

            switch (name)
            {
                // Resets the bar to 0 in continuous mode so UpdateProgress can fill it; the
                // relaunch button stays hidden until "install".
                case "download":
                    lbl_status.Text = _t("downloading");
                    progressBar1.Value = 0;
                    progressBar1.Style = ProgressBarStyle.Continuous;
                    btn_cancel.Enabled = true;
                    btn_cancel.Visible = true;
                    btn_InstallRelaunch.Visible = false;
                    tabControl.SelectedIndex = 1;
                    break;

                // Marquee style animates without a value, because the checking step reports no
                // progress.
                case "checking":
                    lbl_status.Text = _t("checking_updates");
                    progressBar1.Value = 0;
                    progressBar1.Style = ProgressBarStyle.Marquee;
                    progressBar1.MarqueeAnimationSpeed = 100;
                    btn_cancel.Enabled = true;
                    btn_cancel.Visible = true;
                    btn_InstallRelaunch.Visible = false;
                    tabControl.SelectedIndex = 1;
                    break;

                case "install":
                    lbl_status.Text = IsFirmwareUpdater ? _t("ready_update") :  _t("ready_install");
                    progressBar1.Value = 100;
                    progressBar1.Style = ProgressBarStyle.Continuous;
                    // A firmware update keeps Cancel available at the ready step; a software
                    // install hides and disables it, leaving only the relaunch button.
                    if(IsFirmwareUpdater)
                    {
                        btn_cancel.Visible = true;
                        btn_cancel.Enabled = true;
                    }
                    else
                    {
                        btn_cancel.Visible = false;
                        btn_cancel.Enabled = false;
                    }
                    btn_InstallRelaunch.Visible = true;
                    tabControl.SelectedIndex = 1;
                    break;

                case "up-to-date":
                    tabControl.SelectedIndex = 2;
                    break;

                case "error":
                    tabControl.SelectedIndex = 3;
                    break;

                default:
                    tabControl.SelectedIndex = 0;
                    break;
            }
        }

        private int GetFormWidth()
        {
            // For example, a scalingFactor of 1.0 passes 560 and 1.25 passes 590 to GetScaledSize.
            int width = scalingFactor > 1.0 ? 590 : 560;
            return GetScaledSize(width);
        }

        private int GetFormHeight()
        {
            return GetScaledSize(370);
        }

        private void OnBeforeResizeWindow()
        {
            // hide the release notes webpage to prevent flickering
            releaseNotes.Visible = false;
        }

        private void OnAfterResizeWindow()
        {
            // Restores the browser after the resize, so it is hidden only while the resize is in
            // progress.
            releaseNotes.Visible = true;
        }

        /// <summary>
        /// Value must lie within the bar's range, which is 0 to 100 because the designer keeps the
        /// defaults, or ProgressBar throws. For example, 42 shows the downloading text followed by
        /// "(42%)" with no space.
        /// </summary>
        public void UpdateProgress(int value)
        {
            String label = _t("downloading");
            progressBar1.Value = value;
            lbl_status.Text = label + "(" + value + "%)";
        }

        public void SetStatusText(string name)
        {
            statusText = name;
        }

        /// <summary>
        /// Fills the error labels before switching, so the page appears with its final text.
        /// </summary>
        public void ShowError(string title, string msg)
        {
            lbl_error.Text = title;
            lbl_error_desc.Text = msg;
            SwitchPage("error");
        }

        public void ShowDownloadError()
        {
            ShowError(_t("download_error"), _t("try_again"));
        }

        /// <summary>
        /// Only disables the button; the next switch to "download" or "checking", or to "install"
        /// for firmware, enables it again.
        /// </summary>
        public void DisableCancelDownloadButton()
        {
            btn_cancel.Enabled = false;
        }

        public void SetVersions(string currentVersion, string latestVersion)
        {
            String[] parts = currentVersion.Split('.');

            if (latestVersion == null)
            {
                latestVersion = currentVersion;
            }

            String[] latestParts = latestVersion.Split('.');

            String currVersion = "";
            String latVersion = "";

            for (int i = 0; i < 3; i++)
            {
                if (i > 0)
                {
                    currVersion += ".";
                    latVersion += ".";
                }
                currVersion += parts[i];
                latVersion += latestParts[i];
            }

            _latestVersion = latVersion;

            String desc = _t("update_available_desc").Replace("[[latest_version]]", latVersion).Replace("[[current_version]]", currVersion);
            lbl_desc.Text = desc;

            desc = _t("newest_version_desc").Replace("[[current_version]]", currVersion);
            lbl_upToDate_desc.Text = desc;

            lbl_up_to_date.Text = _t("up_to_date");
        }

        /// <summary>
        /// Unlike SetVersions, the versions are used without shortening. Each line right-aligns its
        /// localized label in 20 characters, and a blank line separates the current version from
        /// the new one.
        /// </summary>
        public void SetFirmwareVersion(string currentVersion, string latestVersion)
        {
            _latestVersion = latestVersion;

            lbl_header.Text = _t("New_Firmware_Msg");

            string desc = String.Format("{0,20}: {1:15}{2}", _t("Current_Version"), currentVersion, Environment.NewLine + Environment.NewLine);
            desc += String.Format("{0,20}: {1:15}", _t("New_Version"), latestVersion);
            lbl_desc.Text = desc;

            desc = _t("FW_Up_to_date_desc").Replace("[[product_name]]", _t("Window_Title")).Replace("[[current_version]]", currentVersion); 
            lbl_upToDate_desc.Text = desc;

            lbl_up_to_date.Text = _t("FW_Up_to_date");

        }

        /// <summary>
        /// Notes are inserted as raw HTML into a minimal page; assigning DocumentText loads a new
        /// document and raises DocumentCompleted, which adds the styles.
        /// </summary>
        public void SetReleaseNotes(string notes)
        {
            releaseNotes.DocumentText = "<html><body>" + notes + "</body></html>";
        }

        /// <summary>
        /// Appends three rules (index -1) to a new stylesheet in the loaded document. Each load
        /// builds a fresh document, so the rules are added again after every SetReleaseNotes call.
        /// </summary>
        private void releaseNotes_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)releaseNotes.Document.DomDocument;
            mshtml.IHTMLStyleSheet ss = doc.createStyleSheet("", 0);
            ss.addRule("body", "font-family: arial, san-serif; font-size: 12px; margin:0; padding:10px;", -1);
            ss.addRule("h3", "margin:10px 0; font-size:16px;", -1);
            ss.addRule("ul", "margin: 5px 0 0 24px;padding:0;", -1);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer components only when disposing explicitly, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four tab pages in the order that matches SwitchPage's indices 0 to 3. Button rows
        /// use right-to-left flow panels, so the first button added sits at the right edge. With
        /// ControlBox off, the page buttons are the only on-form way to close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelriTia.Updater.AppUpdateForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControl = new TelriTia.Controls.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btn_skip = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_install = new System.Windows.Forms.Button();
            this.btn_remindLater = new System.Windows.Forms.Button();
            this.lbl_release_notes = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_header = new System.Windows.Forms.Label();
            this.lbl_desc = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.releaseNotes = new System.Windows.Forms.WebBrowser();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_InstallRelaunch = new System.Windows.Forms.Button();
            this.lbl_status = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lbl_upToDate_desc = new System.Windows.Forms.Label();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_ok = new System.Windows.Forms.Button();
            this.lbl_up_to_date = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_errOK = new System.Windows.Forms.Button();
            this.lbl_error_desc = new System.Windows.Forms.Label();
            this.lbl_error = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(16, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Location = new System.Drawing.Point(89, 16);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(482, 325);
            this.tabControl.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.btn_skip);
            this.tabPage1.Controls.Add(this.flowLayoutPanel2);
            this.tabPage1.Controls.Add(this.lbl_release_notes);
            this.tabPage1.Controls.Add(this.flowLayoutPanel1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(474, 299);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // btn_skip
            // 
            this.btn_skip.AutoSize = true;
            this.btn_skip.Location = new System.Drawing.Point(0, 276);
            this.btn_skip.Margin = new System.Windows.Forms.Padding(0);
            this.btn_skip.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_skip.Name = "btn_skip";
            this.btn_skip.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btn_skip.Size = new System.Drawing.Size(114, 23);
            this.btn_skip.TabIndex = 5;
            this.btn_skip.Text = "Skip this version";
            this.btn_skip.UseVisualStyleBackColor = true;
            this.btn_skip.Click += new System.EventHandler(this.btn_skip_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.btn_install);
            this.flowLayoutPanel2.Controls.Add(this.btn_remindLater);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(166, 276);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(305, 23);
            this.flowLayoutPanel2.TabIndex = 8;
            // 
            // btn_install
            // 
            this.btn_install.AutoSize = true;
            this.btn_install.Location = new System.Drawing.Point(164, 0);
            this.btn_install.Margin = new System.Windows.Forms.Padding(0);
            this.btn_install.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_install.Name = "btn_install";
            this.btn_install.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btn_install.Size = new System.Drawing.Size(141, 23);
            this.btn_install.TabIndex = 7;
            this.btn_install.Text = "Install update";
            this.btn_install.UseVisualStyleBackColor = true;
            this.btn_install.Click += new System.EventHandler(this.btn_install_Click);
            // 
            // btn_remindLater
            // 
            this.btn_remindLater.AutoSize = true;
            this.btn_remindLater.Location = new System.Drawing.Point(29, 0);
            this.btn_remindLater.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.btn_remindLater.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_remindLater.Name = "btn_remindLater";
            this.btn_remindLater.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btn_remindLater.Size = new System.Drawing.Size(129, 23);
            this.btn_remindLater.TabIndex = 6;
            this.btn_remindLater.Text = "Remind me later";
            this.btn_remindLater.UseVisualStyleBackColor = true;
            this.btn_remindLater.Click += new System.EventHandler(this.btn_remindLater_Click);
            // 
            // lbl_release_notes
            // 
            this.lbl_release_notes.AutoSize = true;
            this.lbl_release_notes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_release_notes.Location = new System.Drawing.Point(0, 82);
            this.lbl_release_notes.Name = "lbl_release_notes";
            this.lbl_release_notes.Size = new System.Drawing.Size(92, 13);
            this.lbl_release_notes.TabIndex = 4;
            this.lbl_release_notes.Text = "Release notes:";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbl_header);
            this.flowLayoutPanel1.Controls.Add(this.lbl_desc);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(474, 75);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // lbl_header
            // 
            this.lbl_header.AutoSize = true;
            this.lbl_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_header.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_header.Location = new System.Drawing.Point(3, 0);
            this.lbl_header.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.lbl_header.Name = "lbl_header";
            this.lbl_header.Size = new System.Drawing.Size(436, 17);
            this.lbl_header.TabIndex = 0;
            this.lbl_header.Text = "A new version of DalleTo Format Wizard is available!";
            // 
            // lbl_desc
            // 
            this.lbl_desc.AutoSize = true;
            this.lbl_desc.Location = new System.Drawing.Point(3, 27);
            this.lbl_desc.Name = "lbl_desc";
            this.lbl_desc.Size = new System.Drawing.Size(467, 26);
            this.lbl_desc.TabIndex = 1;
            this.lbl_desc.Text = "DalleTo Format Wizard 0.4.0 is now available(you have 0.3.0). Would you like" +
    " to download it now?";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.releaseNotes);
            this.panel1.Location = new System.Drawing.Point(2, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(459, 167);
            this.panel1.TabIndex = 1;
            // 
            // releaseNotes
            // 
            this.releaseNotes.AllowNavigation = false;
            this.releaseNotes.AllowWebBrowserDrop = false;
            this.releaseNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.releaseNotes.IsWebBrowserContextMenuEnabled = false;
            this.releaseNotes.Location = new System.Drawing.Point(0, 0);
            this.releaseNotes.MaximumSize = new System.Drawing.Size(455, 163);
            this.releaseNotes.MinimumSize = new System.Drawing.Size(20, 20);
            this.releaseNotes.Name = "releaseNotes";
            this.releaseNotes.Size = new System.Drawing.Size(455, 163);
            this.releaseNotes.TabIndex = 0;
            this.releaseNotes.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.releaseNotes_DocumentCompleted);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.flowLayoutPanel3);
            this.tabPage2.Controls.Add(this.lbl_status);
            this.tabPage2.Controls.Add(this.progressBar1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(474, 299);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.btn_cancel);
            this.flowLayoutPanel3.Controls.Add(this.btn_InstallRelaunch);
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(15, 78);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(293, 23);
            this.flowLayoutPanel3.TabIndex = 3;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_cancel.Location = new System.Drawing.Point(213, 0);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.btn_cancel.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btn_cancel.Size = new System.Drawing.Size(80, 23);
            this.btn_cancel.TabIndex = 2;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_InstallRelaunch
            // 
            this.btn_InstallRelaunch.AutoSize = true;
            this.btn_InstallRelaunch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_InstallRelaunch.Location = new System.Drawing.Point(67, 0);
            this.btn_InstallRelaunch.Margin = new System.Windows.Forms.Padding(0);
            this.btn_InstallRelaunch.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_InstallRelaunch.Name = "btn_InstallRelaunch";
            this.btn_InstallRelaunch.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btn_InstallRelaunch.Size = new System.Drawing.Size(134, 23);
            this.btn_InstallRelaunch.TabIndex = 3;
            this.btn_InstallRelaunch.Text = "Install and Relaunch";
            this.btn_InstallRelaunch.UseVisualStyleBackColor = true;
            this.btn_InstallRelaunch.Visible = false;
            this.btn_InstallRelaunch.Click += new System.EventHandler(this.btn_InstallRelaunch_Click);
            // 
            // lbl_status
            // 
            this.lbl_status.AutoSize = true;
            this.lbl_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_status.Location = new System.Drawing.Point(4, 4);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(103, 15);
            this.lbl_status.TabIndex = 0;
            this.lbl_status.Text = "Downloading...";
            this.lbl_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(7, 32);
            this.progressBar1.MarqueeAnimationSpeed = 20;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 16);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.lbl_upToDate_desc);
            this.tabPage3.Controls.Add(this.flowLayoutPanel4);
            this.tabPage3.Controls.Add(this.lbl_up_to_date);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(474, 299);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            // 
            // lbl_upToDate_desc
            // 
            this.lbl_upToDate_desc.AutoSize = true;
            this.lbl_upToDate_desc.Location = new System.Drawing.Point(4, 28);
            this.lbl_upToDate_desc.MaximumSize = new System.Drawing.Size(305, 0);
            this.lbl_upToDate_desc.MinimumSize = new System.Drawing.Size(305, 0);
            this.lbl_upToDate_desc.Name = "lbl_upToDate_desc";
            this.lbl_upToDate_desc.Size = new System.Drawing.Size(305, 26);
            this.lbl_upToDate_desc.TabIndex = 2;
            this.lbl_upToDate_desc.Text = "G-RAID with Thunderbolt Configurator 0.1 is currently the newest version availabl" +
    "e.";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.btn_ok);
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(15, 78);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(293, 23);
            this.flowLayoutPanel4.TabIndex = 1;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(213, 0);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btn_ok.Size = new System.Drawing.Size(80, 23);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // lbl_up_to_date
            // 
            this.lbl_up_to_date.AutoSize = true;
            this.lbl_up_to_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_up_to_date.Location = new System.Drawing.Point(4, 4);
            this.lbl_up_to_date.Name = "lbl_up_to_date";
            this.lbl_up_to_date.Size = new System.Drawing.Size(122, 15);
            this.lbl_up_to_date.TabIndex = 0;
            this.lbl_up_to_date.Text = "You\'re up-to-date!";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.flowLayoutPanel5);
            this.tabPage4.Controls.Add(this.lbl_error_desc);
            this.tabPage4.Controls.Add(this.lbl_error);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(474, 299);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.btn_errOK);
            this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(15, 78);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(293, 23);
            this.flowLayoutPanel5.TabIndex = 4;
            // 
            // btn_errOK
            // 
            this.btn_errOK.AutoSize = true;
            this.btn_errOK.Location = new System.Drawing.Point(213, 0);
            this.btn_errOK.Margin = new System.Windows.Forms.Padding(0);
            this.btn_errOK.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_errOK.Name = "btn_errOK";
            this.btn_errOK.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btn_errOK.Size = new System.Drawing.Size(80, 23);
            this.btn_errOK.TabIndex = 0;
            this.btn_errOK.Text = "OK";
            this.btn_errOK.UseVisualStyleBackColor = true;
            this.btn_errOK.Click += new System.EventHandler(this.btn_errOK_Click);
            // 
            // lbl_error_desc
            // 
            this.lbl_error_desc.AutoSize = true;
            this.lbl_error_desc.Location = new System.Drawing.Point(4, 28);
            this.lbl_error_desc.MaximumSize = new System.Drawing.Size(305, 0);
            this.lbl_error_desc.MinimumSize = new System.Drawing.Size(305, 0);
            this.lbl_error_desc.Name = "lbl_error_desc";
            this.lbl_error_desc.Size = new System.Drawing.Size(305, 13);
            this.lbl_error_desc.TabIndex = 3;
            this.lbl_error_desc.Text = "Please try again later.";
            // 
            // lbl_error
            // 
            this.lbl_error.AutoSize = true;
            this.lbl_error.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_error.Location = new System.Drawing.Point(4, 4);
            this.lbl_error.Name = "lbl_error";
            this.lbl_error.Size = new System.Drawing.Size(111, 15);
            this.lbl_error.TabIndex = 1;
            this.lbl_error.Text = "Donwload Error!";
            // 
            // AppUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(585, 334);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppUpdateForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Software Update";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
