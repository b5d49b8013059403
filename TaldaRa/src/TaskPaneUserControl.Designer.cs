namespace TaldaRa
{
    public partial class TaskPaneUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnFeedDataFromAPI = new System.Windows.Forms.Button();
            this.btnValidate = new System.Windows.Forms.Button();
            this.btnUploadData = new System.Windows.Forms.Button();
            this.btnB2CSignIn = new System.Windows.Forms.Button();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblAccessToken = new System.Windows.Forms.Label();
            this.btnSignOut = new System.Windows.Forms.Button();
            this.btnADSignIn = new System.Windows.Forms.Button();
            this.lblSignOut = new System.Windows.Forms.Label();
            this.btnContentControlOnExitReset = new System.Windows.Forms.Button();
            this.btnSubmitErrata = new System.Windows.Forms.Button();
            this.btnFinalize = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.btnAcceptRevision = new System.Windows.Forms.Button();
            this.btnReject = new System.Windows.Forms.Button();
            this.comboBoxOpenAudits = new System.Windows.Forms.ComboBox();
            this.lblOpenAudits = new System.Windows.Forms.Label();
            this.btnSubmitErrataRequest = new System.Windows.Forms.Button();
            this.txtCB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkShowFocusOutValidtionMessage = new System.Windows.Forms.CheckBox();
            this.commonPanel = new System.Windows.Forms.Panel();
            this.cbReviewmode = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDocMode = new System.Windows.Forms.Label();
            this.lblAuditStatus = new System.Windows.Forms.Label();
            this.commonPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFeedDataFromAPI
            // 
            this.btnFeedDataFromAPI.Location = new System.Drawing.Point(9, 116);
            this.btnFeedDataFromAPI.Name = "btnFeedDataFromAPI";
            this.btnFeedDataFromAPI.Size = new System.Drawing.Size(144, 23);
            this.btnFeedDataFromAPI.TabIndex = 3;
            this.btnFeedDataFromAPI.Text = "Fetch Data";
            this.btnFeedDataFromAPI.UseVisualStyleBackColor = true;
            this.btnFeedDataFromAPI.Click += new System.EventHandler(this.btnFeedDataFromAPI_Click);
            // 
            // btnValidate
            // 
            this.btnValidate.Location = new System.Drawing.Point(9, 156);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(144, 23);
            this.btnValidate.TabIndex = 4;
            this.btnValidate.Text = "Validate";
            this.btnValidate.UseVisualStyleBackColor = true;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // btnUploadData
            // 
            this.btnUploadData.Enabled = false;
            this.btnUploadData.Location = new System.Drawing.Point(3, 100);
            this.btnUploadData.Name = "btnUploadData";
            this.btnUploadData.Size = new System.Drawing.Size(148, 23);
            this.btnUploadData.TabIndex = 6;
            this.btnUploadData.Text = "Upload Data";
            this.btnUploadData.UseVisualStyleBackColor = true;
            this.btnUploadData.Click += new System.EventHandler(this.btnUploadData_Click);
            // 
            // btnB2CSignIn
            // 
            this.btnB2CSignIn.Location = new System.Drawing.Point(3, 40);
            this.btnB2CSignIn.Name = "btnB2CSignIn";
            this.btnB2CSignIn.Size = new System.Drawing.Size(148, 42);
            this.btnB2CSignIn.TabIndex = 5;
            this.btnB2CSignIn.Text = "Sign In With MIRINIA Connect Account";
            this.btnB2CSignIn.UseVisualStyleBackColor = true;
            this.btnB2CSignIn.Click += new System.EventHandler(this.btnB2CSignIn_Click);
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(3, 18);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(107, 13);
            this.lblUserName.TabIndex = 4;
            this.lblUserName.Text = "You are not signed-in";
            // 
            // lblAccessToken
            // 
            this.lblAccessToken.AutoSize = true;
            this.lblAccessToken.Location = new System.Drawing.Point(46, 26);
            this.lblAccessToken.Name = "lblAccessToken";
            this.lblAccessToken.Size = new System.Drawing.Size(0, 13);
            this.lblAccessToken.TabIndex = 5;
            // 
            // btnSignOut
            // 
            this.btnSignOut.Enabled = false;
            this.btnSignOut.Location = new System.Drawing.Point(24, 828);
            this.btnSignOut.Name = "btnSignOut";
            this.btnSignOut.Size = new System.Drawing.Size(149, 23);
            this.btnSignOut.TabIndex = 6;
            this.btnSignOut.Text = "Sign Out";
            this.btnSignOut.UseVisualStyleBackColor = true;
            this.btnSignOut.Visible = false;
            this.btnSignOut.Click += new System.EventHandler(this.btnSignOut_Click);
            // 
            // btnADSignIn
            // 
            this.btnADSignIn.Location = new System.Drawing.Point(25, 785);
            this.btnADSignIn.Name = "btnADSignIn";
            this.btnADSignIn.Size = new System.Drawing.Size(148, 23);
            this.btnADSignIn.TabIndex = 7;
            this.btnADSignIn.Text = "AD Sign In";
            this.btnADSignIn.UseVisualStyleBackColor = true;
            this.btnADSignIn.Visible = false;
            this.btnADSignIn.Click += new System.EventHandler(this.btnADSignIn_Click);
            // 
            // lblSignOut
            // 
            this.lblSignOut.Location = new System.Drawing.Point(3, 352);
            this.lblSignOut.Name = "lblSignOut";
            this.lblSignOut.Size = new System.Drawing.Size(146, 43);
            this.lblSignOut.TabIndex = 8;
            this.lblSignOut.Click += new System.EventHandler(this.lblSignOut_Click);
            // 
            // btnContentControlOnExitReset
            // 
            this.btnContentControlOnExitReset.Location = new System.Drawing.Point(25, 867);
            this.btnContentControlOnExitReset.Name = "btnContentControlOnExitReset";
            this.btnContentControlOnExitReset.Size = new System.Drawing.Size(148, 23);
            this.btnContentControlOnExitReset.TabIndex = 9;
            this.btnContentControlOnExitReset.Text = "Focus out reset";
            this.btnContentControlOnExitReset.UseVisualStyleBackColor = true;
            this.btnContentControlOnExitReset.Visible = false;
            this.btnContentControlOnExitReset.Click += new System.EventHandler(this.btnContentControlOnExitReset_Click);
            // 
            // btnSubmitErrata
            // 
            this.btnSubmitErrata.AutoSize = true;
            this.btnSubmitErrata.Enabled = false;
            this.btnSubmitErrata.Location = new System.Drawing.Point(3, 183);
            this.btnSubmitErrata.Name = "btnSubmitErrata";
            this.btnSubmitErrata.Size = new System.Drawing.Size(148, 23);
            this.btnSubmitErrata.TabIndex = 8;
            this.btnSubmitErrata.Text = "Submit Errata";
            this.btnSubmitErrata.UseVisualStyleBackColor = true;
            this.btnSubmitErrata.Click += new System.EventHandler(this.btnSubmitErrata_Click);
            // 
            // btnFinalize
            // 
            this.btnFinalize.Location = new System.Drawing.Point(3, 218);
            this.btnFinalize.Name = "btnFinalize";
            this.btnFinalize.Size = new System.Drawing.Size(148, 23);
            this.btnFinalize.TabIndex = 9;
            this.btnFinalize.Text = "Finalize";
            this.btnFinalize.UseVisualStyleBackColor = true;
            this.btnFinalize.Visible = false;
            this.btnFinalize.Click += new System.EventHandler(this.btnFinalize_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "FM Online Audit Data";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblProgress.Location = new System.Drawing.Point(16, 90);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(0, 13);
            this.lblProgress.TabIndex = 12;
            // 
            // btnAcceptRevision
            // 
            this.btnAcceptRevision.Location = new System.Drawing.Point(3, 258);
            this.btnAcceptRevision.Name = "btnAcceptRevision";
            this.btnAcceptRevision.Size = new System.Drawing.Size(146, 23);
            this.btnAcceptRevision.TabIndex = 10;
            this.btnAcceptRevision.Text = "Accept All Revisions";
            this.btnAcceptRevision.UseVisualStyleBackColor = true;
            this.btnAcceptRevision.Click += new System.EventHandler(this.btnAcceptRevision_Click);
            // 
            // btnReject
            // 
            this.btnReject.Location = new System.Drawing.Point(3, 299);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(148, 23);
            this.btnReject.TabIndex = 11;
            this.btnReject.Text = "Reject All Revisions";
            this.btnReject.UseVisualStyleBackColor = true;
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // comboBoxOpenAudits
            // 
            this.comboBoxOpenAudits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOpenAudits.FormattingEnabled = true;
            this.comboBoxOpenAudits.Location = new System.Drawing.Point(9, 75);
            this.comboBoxOpenAudits.Name = "comboBoxOpenAudits";
            this.comboBoxOpenAudits.Size = new System.Drawing.Size(144, 21);
            this.comboBoxOpenAudits.TabIndex = 2;
            this.comboBoxOpenAudits.DropDown += new System.EventHandler(this.comboBoxOpenAudits_DropDown);
            this.comboBoxOpenAudits.SelectedIndexChanged += new System.EventHandler(this.comboBoxOpenAudits_SelectedIndexChanged);
            // 
            // lblOpenAudits
            // 
            this.lblOpenAudits.AutoSize = true;
            this.lblOpenAudits.Location = new System.Drawing.Point(6, 55);
            this.lblOpenAudits.Name = "lblOpenAudits";
            this.lblOpenAudits.Size = new System.Drawing.Size(50, 13);
            this.lblOpenAudits.TabIndex = 16;
            this.lblOpenAudits.Text = "Audit List";
            // 
            // btnSubmitErrataRequest
            // 
            this.btnSubmitErrataRequest.Enabled = false;
            this.btnSubmitErrataRequest.Location = new System.Drawing.Point(3, 142);
            this.btnSubmitErrataRequest.Name = "btnSubmitErrataRequest";
            this.btnSubmitErrataRequest.Size = new System.Drawing.Size(148, 23);
            this.btnSubmitErrataRequest.TabIndex = 7;
            this.btnSubmitErrataRequest.Text = "Submit Errata Request";
            this.btnSubmitErrataRequest.UseVisualStyleBackColor = true;
            this.btnSubmitErrataRequest.Click += new System.EventHandler(this.btnSumitErrataRequest_Click);
            // 
            // txtCB
            // 
            this.txtCB.Location = new System.Drawing.Point(9, 27);
            this.txtCB.Name = "txtCB";
            this.txtCB.PasswordChar = '*';
            this.txtCB.Size = new System.Drawing.Size(144, 20);
            this.txtCB.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "CB Code";
            // 
            // chkShowFocusOutValidtionMessage
            // 
            this.chkShowFocusOutValidtionMessage.Location = new System.Drawing.Point(9, 178);
            this.chkShowFocusOutValidtionMessage.Name = "chkShowFocusOutValidtionMessage";
            this.chkShowFocusOutValidtionMessage.Size = new System.Drawing.Size(142, 45);
            this.chkShowFocusOutValidtionMessage.TabIndex = 20;
            this.chkShowFocusOutValidtionMessage.Text = "Show Validation Message on focus-out?";
            this.chkShowFocusOutValidtionMessage.UseVisualStyleBackColor = true;
            this.chkShowFocusOutValidtionMessage.CheckedChanged += new System.EventHandler(this.chkShowFocusOutValidtionMessage_CheckedChanged);
            // 
            // commonPanel
            // 
            this.commonPanel.Controls.Add(this.cbReviewmode);
            this.commonPanel.Controls.Add(this.chkShowFocusOutValidtionMessage);
            this.commonPanel.Controls.Add(this.btnFeedDataFromAPI);
            this.commonPanel.Controls.Add(this.btnValidate);
            this.commonPanel.Controls.Add(this.label2);
            this.commonPanel.Controls.Add(this.comboBoxOpenAudits);
            this.commonPanel.Controls.Add(this.txtCB);
            this.commonPanel.Controls.Add(this.lblOpenAudits);
            this.commonPanel.Location = new System.Drawing.Point(10, 104);
            this.commonPanel.Name = "commonPanel";
            this.commonPanel.Size = new System.Drawing.Size(160, 258);
            this.commonPanel.TabIndex = 21;
            // 
            // cbReviewmode
            // 
            this.cbReviewmode.Location = new System.Drawing.Point(9, 225);
            this.cbReviewmode.Name = "cbReviewmode";
            this.cbReviewmode.Size = new System.Drawing.Size(142, 25);
            this.cbReviewmode.TabIndex = 21;
            this.cbReviewmode.Text = "Revision mode";
            this.cbReviewmode.UseVisualStyleBackColor = false;
            this.cbReviewmode.CheckedChanged += new System.EventHandler(this.cbReviewmode_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnB2CSignIn);
            this.panel1.Controls.Add(this.btnReject);
            this.panel1.Controls.Add(this.btnSubmitErrataRequest);
            this.panel1.Controls.Add(this.btnUploadData);
            this.panel1.Controls.Add(this.lblSignOut);
            this.panel1.Controls.Add(this.lblUserName);
            this.panel1.Controls.Add(this.btnAcceptRevision);
            this.panel1.Controls.Add(this.btnSubmitErrata);
            this.panel1.Controls.Add(this.btnFinalize);
            this.panel1.Location = new System.Drawing.Point(10, 349);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(173, 343);
            this.panel1.TabIndex = 20;
            // 
            // lblDocMode
            // 
            this.lblDocMode.AutoSize = true;
            this.lblDocMode.BackColor = System.Drawing.Color.Green;
            this.lblDocMode.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lblDocMode.Location = new System.Drawing.Point(16, 39);
            this.lblDocMode.Name = "lblDocMode";
            this.lblDocMode.Size = new System.Drawing.Size(0, 13);
            this.lblDocMode.TabIndex = 13;
            // 
            // lblAuditStatus
            // 
            this.lblAuditStatus.AutoSize = true;
            this.lblAuditStatus.BackColor = System.Drawing.Color.Green;
            this.lblAuditStatus.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAuditStatus.Location = new System.Drawing.Point(16, 70);
            this.lblAuditStatus.Name = "lblAuditStatus";
            this.lblAuditStatus.Size = new System.Drawing.Size(0, 13);
            this.lblAuditStatus.TabIndex = 22;
            // 
            // TaskPaneUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblAuditStatus);
            this.Controls.Add(this.lblDocMode);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.commonPanel);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnContentControlOnExitReset);
            this.Controls.Add(this.btnADSignIn);
            this.Controls.Add(this.btnSignOut);
            this.Controls.Add(this.lblAccessToken);
            this.Name = "TaskPaneUserControl";
            this.Size = new System.Drawing.Size(111, 621);
            this.Load += new System.EventHandler(this.TaskPaneUserControl_Load);
            this.commonPanel.ResumeLayout(false);
            this.commonPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
