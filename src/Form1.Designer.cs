namespace printer_rest
{
    partial class Form1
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelStatus = new System.Windows.Forms.Label();
            this.cb_connectToInternet = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_login = new System.Windows.Forms.TabPage();
            this.tabPage_printers = new System.Windows.Forms.TabPage();
            this.tabPage_offlineOrder = new System.Windows.Forms.TabPage();
            this.tabPage_callerId = new System.Windows.Forms.TabPage();
            this.tabPage_pos = new System.Windows.Forms.TabPage();
            this.tabPage_pager = new System.Windows.Forms.TabPage();
            this.tabPage_offlineSystem = new System.Windows.Forms.TabPage();
            this.tabPage_installationOffline = new System.Windows.Forms.TabPage();
            this.textBoxLogin = new System.Windows.Forms.TextBox();
            this.label_mobile = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.label_password = new System.Windows.Forms.Label();
            this.cb_is_active_auto_login = new System.Windows.Forms.CheckBox();
            this.btn_login = new System.Windows.Forms.Button();
            this.btn_logout = new System.Windows.Forms.Button();
            this.labelLoginStatus = new System.Windows.Forms.Label();
            this.branch_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.send_order = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.self_comming = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.kitchen1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.kitchen2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.branch_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_brach_printing = new System.Windows.Forms.DataGridView();
            this.delete_printer_info = new System.Windows.Forms.Button();
            this.dataGridView_offlineOrder = new System.Windows.Forms.DataGridView();
            this.dataGridView_registeredOrder = new System.Windows.Forms.DataGridView();
            this.listBoxCallerId = new System.Windows.Forms.ListBox();
            this.listBoxCallerIdIp = new System.Windows.Forms.ListBox();
            this.tb_addIpToCallerId = new System.Windows.Forms.TextBox();
            this.btn_addToListBoxCallerIdIp = new System.Windows.Forms.Button();
            this.rb_active_pos_ap = new System.Windows.Forms.RadioButton();
            this.rb_active_pos_irankish = new System.Windows.Forms.RadioButton();
            this.tb_AP_IP = new System.Windows.Forms.TextBox();
            this.label_tb_AP_IP = new System.Windows.Forms.Label();
            this.tb_AP_Port = new System.Windows.Forms.TextBox();
            this.label_tb_AP_Port = new System.Windows.Forms.Label();
            this.btn_start_ap = new System.Windows.Forms.Button();
            this.dgv_pos_ap = new System.Windows.Forms.DataGridView();
            this.tb_irankish_SerialNo = new System.Windows.Forms.TextBox();
            this.label_tb_irankish_SerialNo = new System.Windows.Forms.Label();
            this.tb_irankish_TerminalId = new System.Windows.Forms.TextBox();
            this.label_tb_irankish_TerminalId = new System.Windows.Forms.Label();
            this.tb_irankish_AcceptorId = new System.Windows.Forms.TextBox();
            this.label_tb_irankish_AcceptorId = new System.Windows.Forms.Label();
            this.tb_irankish_IP = new System.Windows.Forms.TextBox();
            this.label_tb_irankish_IP = new System.Windows.Forms.Label();
            this.tb_irankish_Port = new System.Windows.Forms.TextBox();
            this.label_tb_irankish_Port = new System.Windows.Forms.Label();
            this.btn_start_irankish = new System.Windows.Forms.Button();
            this.dgv_pos_irankish = new System.Windows.Forms.DataGridView();
            this.tb_numberPagerVoice = new System.Windows.Forms.TextBox();
            this.btn_playPagerVoice = new System.Windows.Forms.Button();
            this.btn_playPagerVoicePlus1 = new System.Windows.Forms.Button();
            this.cb_playNumberSound = new System.Windows.Forms.CheckBox();
            this.cb_hereYouAreAtLast = new System.Windows.Forms.CheckBox();
            this.cb_2secSpaceAtEnd = new System.Windows.Forms.CheckBox();
            this.cb_selectPagerAlarmDingAtFirst = new System.Windows.Forms.ComboBox();
            this.label_ding = new System.Windows.Forms.Label();
            this.cb_selectVoiceDeliveryMan = new System.Windows.Forms.ComboBox();
            this.label_notif = new System.Windows.Forms.Label();
            this.btn_runOfflineSystem = new System.Windows.Forms.Button();
            this.lbl_dist_version = new System.Windows.Forms.Label();
            this.lbl_autoInstallerOfflineOrder = new System.Windows.Forms.Label();
            this.progressBar_download = new System.Windows.Forms.ProgressBar();
            this.btn_active_manual_installation = new System.Windows.Forms.Button();
            this.btn_manual_installation = new System.Windows.Forms.Button();
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.secretary_report = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            this.secretary_report_72mm1 = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            this.kitchen_report = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            this.kitchen_report_72mm1 = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            this.kitchen_report_cancel1 = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            this.kitchen_report_cancel_72mm1 = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            this.SuspendLayout();
            // labelStatus
            this.labelStatus.Location = new System.Drawing.Point(12, 8);
            this.labelStatus.Size = new System.Drawing.Size(300, 40);
            this.labelStatus.ForeColor = System.Drawing.Color.White;
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Controls.Add(this.labelStatus);
            // cb_connectToInternet
            this.cb_connectToInternet.Location = new System.Drawing.Point(330, 16);
            this.cb_connectToInternet.Size = new System.Drawing.Size(160, 24);
            this.cb_connectToInternet.Text = "اتصال به اینترنت";
            this.cb_connectToInternet.Checked = true;
            this.cb_connectToInternet.ForeColor = System.Drawing.Color.White;
            this.cb_connectToInternet.CheckedChanged += new System.EventHandler(this.cb_connectToInternet_CheckedChanged);
            this.Controls.Add(this.cb_connectToInternet);
            // tabControl1
            this.tabControl1.Location = new System.Drawing.Point(12, 56);
            this.tabControl1.Size = new System.Drawing.Size(960, 560);
            this.tabControl1.RightToLeftLayout = true;
            this.Controls.Add(this.tabControl1);
            // tabPage_login
            this.tabPage_login.Text = "ورود";
            this.tabPage_login.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage_login);
            // tabPage_printers
            this.tabPage_printers.Text = "پرینترها";
            this.tabPage_printers.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage_printers);
            // tabPage_offlineOrder
            this.tabPage_offlineOrder.Text = "سفارشات آفلاین";
            this.tabPage_offlineOrder.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage_offlineOrder);
            // tabPage_callerId
            this.tabPage_callerId.Text = "کالر آیدی";
            this.tabPage_callerId.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage_callerId);
            // tabPage_pos
            this.tabPage_pos.Text = "کارتخوان";
            this.tabPage_pos.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage_pos);
            // tabPage_pager
            this.tabPage_pager.Text = "پیجر";
            this.tabPage_pager.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage_pager);
            // tabPage_offlineSystem
            this.tabPage_offlineSystem.Text = "سیستم آفلاین";
            this.tabPage_offlineSystem.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage_offlineSystem);
            // tabPage_installationOffline
            this.tabPage_installationOffline.Text = "نصب دستی";
            this.tabPage_installationOffline.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage_installationOffline);
            // textBoxLogin
            this.textBoxLogin.Location = new System.Drawing.Point(560, 30);
            this.textBoxLogin.Size = new System.Drawing.Size(250, 24);
            this.textBoxLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxLogin_KeyDown);
            this.tabPage_login.Controls.Add(this.textBoxLogin);
            // label_mobile
            this.label_mobile.Location = new System.Drawing.Point(820, 33);
            this.label_mobile.Size = new System.Drawing.Size(100, 24);
            this.label_mobile.Text = "موبایل";
            this.tabPage_login.Controls.Add(this.label_mobile);
            // textBoxPassword
            this.textBoxPassword.Location = new System.Drawing.Point(560, 64);
            this.textBoxPassword.Size = new System.Drawing.Size(250, 24);
            this.textBoxPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxLogin_KeyDown);
            this.tabPage_login.Controls.Add(this.textBoxPassword);
            // label_password
            this.label_password.Location = new System.Drawing.Point(820, 67);
            this.label_password.Size = new System.Drawing.Size(100, 24);
            this.label_password.Text = "رمز عبور";
            this.tabPage_login.Controls.Add(this.label_password);
            // cb_is_active_auto_login
            this.cb_is_active_auto_login.Location = new System.Drawing.Point(560, 98);
            this.cb_is_active_auto_login.Size = new System.Drawing.Size(250, 24);
            this.cb_is_active_auto_login.Text = "ورود خودکار";
            this.cb_is_active_auto_login.CheckedChanged += new System.EventHandler(this.cb_is_active_auto_login_CheckedChanged);
            this.tabPage_login.Controls.Add(this.cb_is_active_auto_login);
            // btn_login
            this.btn_login.Location = new System.Drawing.Point(660, 132);
            this.btn_login.Size = new System.Drawing.Size(150, 32);
            this.btn_login.Text = "ورود";
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            this.tabPage_login.Controls.Add(this.btn_login);
            // btn_logout
            this.btn_logout.Location = new System.Drawing.Point(500, 132);
            this.btn_logout.Size = new System.Drawing.Size(150, 32);
            this.btn_logout.Text = "خروج از حساب";
            this.btn_logout.Click += new System.EventHandler(this.btn_logout_Click);
            this.tabPage_login.Controls.Add(this.btn_logout);
            // labelLoginStatus
            this.labelLoginStatus.Location = new System.Drawing.Point(300, 176);
            this.labelLoginStatus.Size = new System.Drawing.Size(510, 48);
            this.labelLoginStatus.ForeColor = System.Drawing.Color.Crimson;
            this.tabPage_login.Controls.Add(this.labelLoginStatus);
            // branch_name
            this.branch_name.HeaderText = "شعبه";
            this.branch_name.Name = "branch_name";
            this.branch_name.Width = 150;
            this.branch_name.ReadOnly = true;
            // send_order
            this.send_order.HeaderText = "پرینتر ارسالی";
            this.send_order.Name = "send_order";
            this.send_order.Width = 150;
            // self_comming
            this.self_comming.HeaderText = "پرینتر حضوری";
            this.self_comming.Name = "self_comming";
            this.self_comming.Width = 150;
            // kitchen1
            this.kitchen1.HeaderText = "آشپزخانه 1";
            this.kitchen1.Name = "kitchen1";
            this.kitchen1.Width = 150;
            // kitchen2
            this.kitchen2.HeaderText = "آشپزخانه 2";
            this.kitchen2.Name = "kitchen2";
            this.kitchen2.Width = 150;
            // branch_id
            this.branch_id.HeaderText = "شناسه شعبه";
            this.branch_id.Name = "branch_id";
            this.branch_id.Width = 150;
            this.branch_id.ReadOnly = true;
            // dgv_brach_printing
            this.dgv_brach_printing.Location = new System.Drawing.Point(8, 8);
            this.dgv_brach_printing.Size = new System.Drawing.Size(936, 460);
            this.dgv_brach_printing.AllowUserToAddRows = false;
            this.dgv_brach_printing.AllowUserToDeleteRows = false;
            this.dgv_brach_printing.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_brach_printing_CellValueChanged);
            this.tabPage_printers.Controls.Add(this.dgv_brach_printing);
            this.dgv_brach_printing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.branch_name, this.send_order, this.self_comming, this.kitchen1, this.kitchen2, this.branch_id });
            // delete_printer_info
            this.delete_printer_info.Location = new System.Drawing.Point(744, 476);
            this.delete_printer_info.Size = new System.Drawing.Size(200, 32);
            this.delete_printer_info.Text = "پاک کردن اطلاعات پرینتر";
            this.delete_printer_info.Click += new System.EventHandler(this.delete_printer_info_Click);
            this.tabPage_printers.Controls.Add(this.delete_printer_info);
            // dataGridView_offlineOrder
            this.dataGridView_offlineOrder.Location = new System.Drawing.Point(8, 8);
            this.dataGridView_offlineOrder.Size = new System.Drawing.Size(936, 250);
            this.dataGridView_offlineOrder.AllowUserToAddRows = false;
            this.dataGridView_offlineOrder.ReadOnly = true;
            this.dataGridView_offlineOrder.ColumnCount = 15;
            this.tabPage_offlineOrder.Controls.Add(this.dataGridView_offlineOrder);
            this.dataGridView_offlineOrder.Columns[0].HeaderText = "کد سفارش";
            this.dataGridView_offlineOrder.Columns[1].HeaderText = "شعبه";
            this.dataGridView_offlineOrder.Columns[2].HeaderText = "نام مشتری";
            this.dataGridView_offlineOrder.Columns[3].HeaderText = "شماره مشتری";
            this.dataGridView_offlineOrder.Columns[4].HeaderText = "آدرس";
            this.dataGridView_offlineOrder.Columns[5].HeaderText = "غذاها";
            this.dataGridView_offlineOrder.Columns[6].HeaderText = "نوع پرداخت";
            this.dataGridView_offlineOrder.Columns[7].HeaderText = "تخفیف";
            this.dataGridView_offlineOrder.Columns[8].HeaderText = "مبلغ تخفیف";
            this.dataGridView_offlineOrder.Columns[9].HeaderText = "هزینه ارسال";
            this.dataGridView_offlineOrder.Columns[10].HeaderText = "مالیات";
            this.dataGridView_offlineOrder.Columns[11].HeaderText = "قابل پرداخت";
            this.dataGridView_offlineOrder.Columns[12].HeaderText = "منشی";
            this.dataGridView_offlineOrder.Columns[13].HeaderText = "تاریخ";
            this.dataGridView_offlineOrder.Columns[14].HeaderText = "ساعت";
            // dataGridView_registeredOrder
            this.dataGridView_registeredOrder.Location = new System.Drawing.Point(8, 266);
            this.dataGridView_registeredOrder.Size = new System.Drawing.Size(936, 250);
            this.dataGridView_registeredOrder.AllowUserToAddRows = false;
            this.dataGridView_registeredOrder.ReadOnly = true;
            this.dataGridView_registeredOrder.ColumnCount = 10;
            this.tabPage_offlineOrder.Controls.Add(this.dataGridView_registeredOrder);
            this.dataGridView_registeredOrder.Columns[0].HeaderText = "کد سفارش";
            this.dataGridView_registeredOrder.Columns[1].HeaderText = "شماره سفارش سرور";
            this.dataGridView_registeredOrder.Columns[2].HeaderText = "پیام";
            this.dataGridView_registeredOrder.Columns[3].HeaderText = "شعبه";
            this.dataGridView_registeredOrder.Columns[4].HeaderText = "نام مشتری";
            this.dataGridView_registeredOrder.Columns[5].HeaderText = "شماره مشتری";
            this.dataGridView_registeredOrder.Columns[6].HeaderText = "غذاها";
            this.dataGridView_registeredOrder.Columns[7].HeaderText = "قابل پرداخت";
            this.dataGridView_registeredOrder.Columns[8].HeaderText = "تاریخ";
            this.dataGridView_registeredOrder.Columns[9].HeaderText = "ساعت";
            // listBoxCallerId
            this.listBoxCallerId.Location = new System.Drawing.Point(500, 8);
            this.listBoxCallerId.Size = new System.Drawing.Size(440, 460);
            this.listBoxCallerId.DoubleClick += new System.EventHandler(this.listBoxCallerId_DoubleClick);
            this.tabPage_callerId.Controls.Add(this.listBoxCallerId);
            // listBoxCallerIdIp
            this.listBoxCallerIdIp.Location = new System.Drawing.Point(8, 48);
            this.listBoxCallerIdIp.Size = new System.Drawing.Size(440, 420);
            this.listBoxCallerIdIp.DoubleClick += new System.EventHandler(this.listBoxCallerIdIp_DoubleClick);
            this.tabPage_callerId.Controls.Add(this.listBoxCallerIdIp);
            // tb_addIpToCallerId
            this.tb_addIpToCallerId.Location = new System.Drawing.Point(160, 12);
            this.tb_addIpToCallerId.Size = new System.Drawing.Size(288, 24);
            this.tabPage_callerId.Controls.Add(this.tb_addIpToCallerId);
            // btn_addToListBoxCallerIdIp
            this.btn_addToListBoxCallerIdIp.Location = new System.Drawing.Point(8, 10);
            this.btn_addToListBoxCallerIdIp.Size = new System.Drawing.Size(140, 28);
            this.btn_addToListBoxCallerIdIp.Text = "افزودن آی پی";
            this.btn_addToListBoxCallerIdIp.Click += new System.EventHandler(this.btn_addToListBoxCallerIdIp_Click);
            this.tabPage_callerId.Controls.Add(this.btn_addToListBoxCallerIdIp);
            // rb_active_pos_ap
            this.rb_active_pos_ap.Location = new System.Drawing.Point(800, 8);
            this.rb_active_pos_ap.Size = new System.Drawing.Size(140, 24);
            this.rb_active_pos_ap.Text = "کارتخوان AP";
            this.rb_active_pos_ap.CheckedChanged += new System.EventHandler(this.rb_active_pos_ap_CheckedChanged);
            this.tabPage_pos.Controls.Add(this.rb_active_pos_ap);
            // rb_active_pos_irankish
            this.rb_active_pos_irankish.Location = new System.Drawing.Point(640, 8);
            this.rb_active_pos_irankish.Size = new System.Drawing.Size(140, 24);
            this.rb_active_pos_irankish.Text = "کارتخوان ایران کیش";
            this.rb_active_pos_irankish.CheckedChanged += new System.EventHandler(this.rb_active_pos_irankish_CheckedChanged);
            this.tabPage_pos.Controls.Add(this.rb_active_pos_irankish);
            // tb_AP_IP
            this.tb_AP_IP.Location = new System.Drawing.Point(640, 40);
            this.tb_AP_IP.Size = new System.Drawing.Size(200, 24);
            this.tb_AP_IP.TextChanged += new System.EventHandler(this.tb_AP_IP_TextChanged);
            this.tabPage_pos.Controls.Add(this.tb_AP_IP);
            // label_tb_AP_IP
            this.label_tb_AP_IP.Location = new System.Drawing.Point(844, 43);
            this.label_tb_AP_IP.Size = new System.Drawing.Size(100, 24);
            this.label_tb_AP_IP.Text = "آی پی AP";
            this.tabPage_pos.Controls.Add(this.label_tb_AP_IP);
            // tb_AP_Port
            this.tb_AP_Port.Location = new System.Drawing.Point(640, 70);
            this.tb_AP_Port.Size = new System.Drawing.Size(200, 24);
            this.tb_AP_Port.TextChanged += new System.EventHandler(this.tb_AP_Port_TextChanged);
            this.tabPage_pos.Controls.Add(this.tb_AP_Port);
            // label_tb_AP_Port
            this.label_tb_AP_Port.Location = new System.Drawing.Point(844, 73);
            this.label_tb_AP_Port.Size = new System.Drawing.Size(100, 24);
            this.label_tb_AP_Port.Text = "پورت AP";
            this.tabPage_pos.Controls.Add(this.label_tb_AP_Port);
            // btn_start_ap
            this.btn_start_ap.Location = new System.Drawing.Point(640, 100);
            this.btn_start_ap.Size = new System.Drawing.Size(200, 28);
            this.btn_start_ap.Text = "اتصال به AP";
            this.btn_start_ap.Click += new System.EventHandler(this.btn_start_ap_Click);
            this.tabPage_pos.Controls.Add(this.btn_start_ap);
            // dgv_pos_ap
            this.dgv_pos_ap.Location = new System.Drawing.Point(8, 140);
            this.dgv_pos_ap.Size = new System.Drawing.Size(620, 180);
            this.dgv_pos_ap.AllowUserToAddRows = false;
            this.dgv_pos_ap.ReadOnly = true;
            this.dgv_pos_ap.ColumnCount = 9;
            this.tabPage_pos.Controls.Add(this.dgv_pos_ap);
            this.dgv_pos_ap.Columns[0].HeaderText = "کد سفارش";
            this.dgv_pos_ap.Columns[1].HeaderText = "وضعیت";
            this.dgv_pos_ap.Columns[2].HeaderText = "شماره پیگیری";
            this.dgv_pos_ap.Columns[3].HeaderText = "شماره مرجع";
            this.dgv_pos_ap.Columns[4].HeaderText = "مبلغ";
            this.dgv_pos_ap.Columns[5].HeaderText = "شماره ترمینال";
            this.dgv_pos_ap.Columns[6].HeaderText = "پیام";
            this.dgv_pos_ap.Columns[7].HeaderText = "تاریخ";
            this.dgv_pos_ap.Columns[8].HeaderText = "ساعت";
            // tb_irankish_SerialNo
            this.tb_irankish_SerialNo.Location = new System.Drawing.Point(640, 340);
            this.tb_irankish_SerialNo.Size = new System.Drawing.Size(200, 24);
            this.tb_irankish_SerialNo.TextChanged += new System.EventHandler(this.tb_irankish_SerialNo_TextChanged);
            this.tabPage_pos.Controls.Add(this.tb_irankish_SerialNo);
            // label_tb_irankish_SerialNo
            this.label_tb_irankish_SerialNo.Location = new System.Drawing.Point(844, 343);
            this.label_tb_irankish_SerialNo.Size = new System.Drawing.Size(100, 24);
            this.label_tb_irankish_SerialNo.Text = "سریال";
            this.tabPage_pos.Controls.Add(this.label_tb_irankish_SerialNo);
            // tb_irankish_TerminalId
            this.tb_irankish_TerminalId.Location = new System.Drawing.Point(640, 370);
            this.tb_irankish_TerminalId.Size = new System.Drawing.Size(200, 24);
            this.tb_irankish_TerminalId.TextChanged += new System.EventHandler(this.tb_irankish_TerminalId_TextChanged);
            this.tabPage_pos.Controls.Add(this.tb_irankish_TerminalId);
            // label_tb_irankish_TerminalId
            this.label_tb_irankish_TerminalId.Location = new System.Drawing.Point(844, 373);
            this.label_tb_irankish_TerminalId.Size = new System.Drawing.Size(100, 24);
            this.label_tb_irankish_TerminalId.Text = "ترمینال";
            this.tabPage_pos.Controls.Add(this.label_tb_irankish_TerminalId);
            // tb_irankish_AcceptorId
            this.tb_irankish_AcceptorId.Location = new System.Drawing.Point(640, 400);
            this.tb_irankish_AcceptorId.Size = new System.Drawing.Size(200, 24);
            this.tb_irankish_AcceptorId.TextChanged += new System.EventHandler(this.tb_irankish_AcceptorId_TextChanged);
            this.tabPage_pos.Controls.Add(this.tb_irankish_AcceptorId);
            // label_tb_irankish_AcceptorId
            this.label_tb_irankish_AcceptorId.Location = new System.Drawing.Point(844, 403);
            this.label_tb_irankish_AcceptorId.Size = new System.Drawing.Size(100, 24);
            this.label_tb_irankish_AcceptorId.Text = "پذیرنده";
            this.tabPage_pos.Controls.Add(this.label_tb_irankish_AcceptorId);
            // tb_irankish_IP
            this.tb_irankish_IP.Location = new System.Drawing.Point(640, 430);
            this.tb_irankish_IP.Size = new System.Drawing.Size(200, 24);
            this.tb_irankish_IP.TextChanged += new System.EventHandler(this.tb_irankish_IP_TextChanged);
            this.tabPage_pos.Controls.Add(this.tb_irankish_IP);
            // label_tb_irankish_IP
            this.label_tb_irankish_IP.Location = new System.Drawing.Point(844, 433);
            this.label_tb_irankish_IP.Size = new System.Drawing.Size(100, 24);
            this.label_tb_irankish_IP.Text = "آی پی";
            this.tabPage_pos.Controls.Add(this.label_tb_irankish_IP);
            // tb_irankish_Port
            this.tb_irankish_Port.Location = new System.Drawing.Point(640, 460);
            this.tb_irankish_Port.Size = new System.Drawing.Size(200, 24);
            this.tb_irankish_Port.TextChanged += new System.EventHandler(this.tb_irankish_Port_TextChanged);
            this.tabPage_pos.Controls.Add(this.tb_irankish_Port);
            // label_tb_irankish_Port
            this.label_tb_irankish_Port.Location = new System.Drawing.Point(844, 463);
            this.label_tb_irankish_Port.Size = new System.Drawing.Size(100, 24);
            this.label_tb_irankish_Port.Text = "پورت";
            this.tabPage_pos.Controls.Add(this.label_tb_irankish_Port);
            // btn_start_irankish
            this.btn_start_irankish.Location = new System.Drawing.Point(640, 490);
            this.btn_start_irankish.Size = new System.Drawing.Size(200, 28);
            this.btn_start_irankish.Text = "اتصال به ایران کیش";
            this.btn_start_irankish.Click += new System.EventHandler(this.btn_start_irankish_Click);
            this.tabPage_pos.Controls.Add(this.btn_start_irankish);
            // dgv_pos_irankish
            this.dgv_pos_irankish.Location = new System.Drawing.Point(8, 330);
            this.dgv_pos_irankish.Size = new System.Drawing.Size(620, 190);
            this.dgv_pos_irankish.AllowUserToAddRows = false;
            this.dgv_pos_irankish.ReadOnly = true;
            this.dgv_pos_irankish.ColumnCount = 10;
            this.tabPage_pos.Controls.Add(this.dgv_pos_irankish);
            this.dgv_pos_irankish.Columns[0].HeaderText = "کد سفارش";
            this.dgv_pos_irankish.Columns[1].HeaderText = "وضعیت";
            this.dgv_pos_irankish.Columns[2].HeaderText = "شماره پیگیری";
            this.dgv_pos_irankish.Columns[3].HeaderText = "شماره مرجع";
            this.dgv_pos_irankish.Columns[4].HeaderText = "مبلغ";
            this.dgv_pos_irankish.Columns[5].HeaderText = "شماره ترمینال";
            this.dgv_pos_irankish.Columns[6].HeaderText = "سریال";
            this.dgv_pos_irankish.Columns[7].HeaderText = "تاریخ";
            this.dgv_pos_irankish.Columns[8].HeaderText = "ساعت";
            this.dgv_pos_irankish.Columns[9].HeaderText = "شماره کارت";
            // tb_numberPagerVoice
            this.tb_numberPagerVoice.Location = new System.Drawing.Point(640, 20);
            this.tb_numberPagerVoice.Size = new System.Drawing.Size(200, 24);
            this.tb_numberPagerVoice.TextChanged += new System.EventHandler(this.tb_numberPagerVoice_TextChanged);
            this.tabPage_pager.Controls.Add(this.tb_numberPagerVoice);
            // btn_playPagerVoice
            this.btn_playPagerVoice.Location = new System.Drawing.Point(540, 18);
            this.btn_playPagerVoice.Size = new System.Drawing.Size(90, 28);
            this.btn_playPagerVoice.Text = "پخش";
            this.btn_playPagerVoice.Click += new System.EventHandler(this.btn_playPagerVoice_Click);
            this.tabPage_pager.Controls.Add(this.btn_playPagerVoice);
            // btn_playPagerVoicePlus1
            this.btn_playPagerVoicePlus1.Location = new System.Drawing.Point(440, 18);
            this.btn_playPagerVoicePlus1.Size = new System.Drawing.Size(90, 28);
            this.btn_playPagerVoicePlus1.Text = "+1";
            this.btn_playPagerVoicePlus1.Click += new System.EventHandler(this.btn_playPagerVoicePlus1_Click);
            this.tabPage_pager.Controls.Add(this.btn_playPagerVoicePlus1);
            // cb_playNumberSound
            this.cb_playNumberSound.Location = new System.Drawing.Point(640, 56);
            this.cb_playNumberSound.Size = new System.Drawing.Size(300, 24);
            this.cb_playNumberSound.Text = "پخش کلمه شماره";
            this.cb_playNumberSound.CheckedChanged += new System.EventHandler(this.cb_playNumberSound_CheckedChanged);
            this.tabPage_pager.Controls.Add(this.cb_playNumberSound);
            // cb_hereYouAreAtLast
            this.cb_hereYouAreAtLast.Location = new System.Drawing.Point(640, 86);
            this.cb_hereYouAreAtLast.Size = new System.Drawing.Size(300, 24);
            this.cb_hereYouAreAtLast.Text = "پخش بفرمایید در پایان";
            this.cb_hereYouAreAtLast.CheckedChanged += new System.EventHandler(this.cb_hereYouAreAtLast_CheckedChanged);
            this.tabPage_pager.Controls.Add(this.cb_hereYouAreAtLast);
            // cb_2secSpaceAtEnd
            this.cb_2secSpaceAtEnd.Location = new System.Drawing.Point(640, 116);
            this.cb_2secSpaceAtEnd.Size = new System.Drawing.Size(300, 24);
            this.cb_2secSpaceAtEnd.Text = "دو ثانیه مکث در پایان";
            this.cb_2secSpaceAtEnd.CheckedChanged += new System.EventHandler(this.cb_2secSpaceAtEnd_CheckedChanged);
            this.tabPage_pager.Controls.Add(this.cb_2secSpaceAtEnd);
            // cb_selectPagerAlarmDingAtFirst
            this.cb_selectPagerAlarmDingAtFirst.Location = new System.Drawing.Point(640, 146);
            this.cb_selectPagerAlarmDingAtFirst.Size = new System.Drawing.Size(200, 24);
            this.cb_selectPagerAlarmDingAtFirst.SelectedIndexChanged += new System.EventHandler(this.cb_selectPagerAlarmDingAtFirst_SelectedIndexChanged);
            this.tabPage_pager.Controls.Add(this.cb_selectPagerAlarmDingAtFirst);
            // label_ding
            this.label_ding.Location = new System.Drawing.Point(844, 149);
            this.label_ding.Size = new System.Drawing.Size(100, 24);
            this.label_ding.Text = "صدای زنگ";
            this.tabPage_pager.Controls.Add(this.label_ding);
            // cb_selectVoiceDeliveryMan
            this.cb_selectVoiceDeliveryMan.Location = new System.Drawing.Point(640, 176);
            this.cb_selectVoiceDeliveryMan.Size = new System.Drawing.Size(200, 24);
            this.cb_selectVoiceDeliveryMan.SelectedIndexChanged += new System.EventHandler(this.cb_selectVoiceDeliveryMan_SelectedIndexChanged);
            this.tabPage_pager.Controls.Add(this.cb_selectVoiceDeliveryMan);
            // label_notif
            this.label_notif.Location = new System.Drawing.Point(844, 179);
            this.label_notif.Size = new System.Drawing.Size(100, 24);
            this.label_notif.Text = "صدای پیک";
            this.tabPage_pager.Controls.Add(this.label_notif);
            // btn_runOfflineSystem
            this.btn_runOfflineSystem.Location = new System.Drawing.Point(740, 20);
            this.btn_runOfflineSystem.Size = new System.Drawing.Size(200, 32);
            this.btn_runOfflineSystem.Text = "اجرا سرور";
            this.btn_runOfflineSystem.Click += new System.EventHandler(this.btn_runOfflineSystem_Click);
            this.tabPage_offlineSystem.Controls.Add(this.btn_runOfflineSystem);
            // lbl_dist_version
            this.lbl_dist_version.Location = new System.Drawing.Point(540, 26);
            this.lbl_dist_version.Size = new System.Drawing.Size(190, 24);
            this.tabPage_offlineSystem.Controls.Add(this.lbl_dist_version);
            // lbl_autoInstallerOfflineOrder
            this.lbl_autoInstallerOfflineOrder.Location = new System.Drawing.Point(340, 64);
            this.lbl_autoInstallerOfflineOrder.Size = new System.Drawing.Size(600, 24);
            this.tabPage_offlineSystem.Controls.Add(this.lbl_autoInstallerOfflineOrder);
            // progressBar_download
            this.progressBar_download.Location = new System.Drawing.Point(340, 96);
            this.progressBar_download.Size = new System.Drawing.Size(600, 20);
            this.progressBar_download.Visible = false;
            this.tabPage_offlineSystem.Controls.Add(this.progressBar_download);
            // btn_active_manual_installation
            this.btn_active_manual_installation.Location = new System.Drawing.Point(740, 130);
            this.btn_active_manual_installation.Size = new System.Drawing.Size(200, 32);
            this.btn_active_manual_installation.Text = "فعال سازی نصب دستی";
            this.btn_active_manual_installation.Click += new System.EventHandler(this.btn_active_manual_installation_Click);
            this.tabPage_offlineSystem.Controls.Add(this.btn_active_manual_installation);
            // btn_manual_installation
            this.btn_manual_installation.Location = new System.Drawing.Point(740, 20);
            this.btn_manual_installation.Size = new System.Drawing.Size(200, 32);
            this.btn_manual_installation.Text = "نصب سیستم آفلاین";
            this.btn_manual_installation.Click += new System.EventHandler(this.btn_manual_installation_Click);
            this.tabPage_installationOffline.Controls.Add(this.btn_manual_installation);
            // showToolStripMenuItem
            this.showToolStripMenuItem.Text = "نمایش";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // exitToolStripMenuItem
            this.exitToolStripMenuItem.Text = "خروج";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.showToolStripMenuItem, this.exitToolStripMenuItem });
            // notifyIcon1
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon1.Text = "printer_rest";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // timer1
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // Form1
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(40, 44, 52);
            this.ClientSize = new System.Drawing.Size(984, 628);
            this.Icon = System.Drawing.SystemIcons.Application;
            this.Name = "Form1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "پرینتر رستوران";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Move += new System.EventHandler(this.Form1_Move);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.CheckBox cb_connectToInternet;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_login;
        private System.Windows.Forms.TabPage tabPage_printers;
        private System.Windows.Forms.TabPage tabPage_offlineOrder;
        private System.Windows.Forms.TabPage tabPage_callerId;
        private System.Windows.Forms.TabPage tabPage_pos;
        private System.Windows.Forms.TabPage tabPage_pager;
        private System.Windows.Forms.TabPage tabPage_offlineSystem;
        private System.Windows.Forms.TabPage tabPage_installationOffline;
        private System.Windows.Forms.TextBox textBoxLogin;
        private System.Windows.Forms.Label label_mobile;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label label_password;
        private System.Windows.Forms.CheckBox cb_is_active_auto_login;
        private System.Windows.Forms.Button btn_login;
        private System.Windows.Forms.Button btn_logout;
        private System.Windows.Forms.Label labelLoginStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn branch_name;
        private System.Windows.Forms.DataGridViewComboBoxColumn send_order;
        private System.Windows.Forms.DataGridViewComboBoxColumn self_comming;
        private System.Windows.Forms.DataGridViewComboBoxColumn kitchen1;
        private System.Windows.Forms.DataGridViewComboBoxColumn kitchen2;
        private System.Windows.Forms.DataGridViewTextBoxColumn branch_id;
        private System.Windows.Forms.DataGridView dgv_brach_printing;
        private System.Windows.Forms.Button delete_printer_info;
        private System.Windows.Forms.DataGridView dataGridView_offlineOrder;
        private System.Windows.Forms.DataGridView dataGridView_registeredOrder;
        private System.Windows.Forms.ListBox listBoxCallerId;
        private System.Windows.Forms.ListBox listBoxCallerIdIp;
        private System.Windows.Forms.TextBox tb_addIpToCallerId;
        private System.Windows.Forms.Button btn_addToListBoxCallerIdIp;
        private System.Windows.Forms.RadioButton rb_active_pos_ap;
        private System.Windows.Forms.RadioButton rb_active_pos_irankish;
        private System.Windows.Forms.TextBox tb_AP_IP;
        private System.Windows.Forms.Label label_tb_AP_IP;
        private System.Windows.Forms.TextBox tb_AP_Port;
        private System.Windows.Forms.Label label_tb_AP_Port;
        private System.Windows.Forms.Button btn_start_ap;
        private System.Windows.Forms.DataGridView dgv_pos_ap;
        private System.Windows.Forms.TextBox tb_irankish_SerialNo;
        private System.Windows.Forms.Label label_tb_irankish_SerialNo;
        private System.Windows.Forms.TextBox tb_irankish_TerminalId;
        private System.Windows.Forms.Label label_tb_irankish_TerminalId;
        private System.Windows.Forms.TextBox tb_irankish_AcceptorId;
        private System.Windows.Forms.Label label_tb_irankish_AcceptorId;
        private System.Windows.Forms.TextBox tb_irankish_IP;
        private System.Windows.Forms.Label label_tb_irankish_IP;
        private System.Windows.Forms.TextBox tb_irankish_Port;
        private System.Windows.Forms.Label label_tb_irankish_Port;
        private System.Windows.Forms.Button btn_start_irankish;
        private System.Windows.Forms.DataGridView dgv_pos_irankish;
        private System.Windows.Forms.TextBox tb_numberPagerVoice;
        private System.Windows.Forms.Button btn_playPagerVoice;
        private System.Windows.Forms.Button btn_playPagerVoicePlus1;
        private System.Windows.Forms.CheckBox cb_playNumberSound;
        private System.Windows.Forms.CheckBox cb_hereYouAreAtLast;
        private System.Windows.Forms.CheckBox cb_2secSpaceAtEnd;
        private System.Windows.Forms.ComboBox cb_selectPagerAlarmDingAtFirst;
        private System.Windows.Forms.Label label_ding;
        private System.Windows.Forms.ComboBox cb_selectVoiceDeliveryMan;
        private System.Windows.Forms.Label label_notif;
        private System.Windows.Forms.Button btn_runOfflineSystem;
        private System.Windows.Forms.Label lbl_dist_version;
        private System.Windows.Forms.Label lbl_autoInstallerOfflineOrder;
        private System.Windows.Forms.ProgressBar progressBar_download;
        private System.Windows.Forms.Button btn_active_manual_installation;
        private System.Windows.Forms.Button btn_manual_installation;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Timer timer1;
        private CrystalDecisions.CrystalReports.Engine.ReportClass secretary_report;
        private CrystalDecisions.CrystalReports.Engine.ReportClass secretary_report_72mm1;
        private CrystalDecisions.CrystalReports.Engine.ReportClass kitchen_report;
        private CrystalDecisions.CrystalReports.Engine.ReportClass kitchen_report_72mm1;
        private CrystalDecisions.CrystalReports.Engine.ReportClass kitchen_report_cancel1;
        private CrystalDecisions.CrystalReports.Engine.ReportClass kitchen_report_cancel_72mm1;
    }
}
