using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace printer_rest
{
    partial class Form1
    {
        private IContainer components = null;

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
            this.components = new Container();
            this.labelStatus = new Label();
            this.cb_connectToInternet = new CheckBox();
            this.tabControl1 = new TabControl();
            this.tabPage_login = new TabPage();
            this.tabPage_printers = new TabPage();
            this.tabPage_offlineOrder = new TabPage();
            this.tabPage_callerId = new TabPage();
            this.tabPage_pos = new TabPage();
            this.tabPage_pager = new TabPage();
            this.tabPage_offlineSystem = new TabPage();
            this.tabPage_installationOffline = new TabPage();
            this.textBoxLogin = new TextBox();
            this.label_mobile = new Label();
            this.textBoxPassword = new TextBox();
            this.label_password = new Label();
            this.cb_is_active_auto_login = new CheckBox();
            this.btn_login = new Button();
            this.btn_logout = new Button();
            this.labelLoginStatus = new Label();
            this.branch_name = new DataGridViewTextBoxColumn();
            this.send_order = new DataGridViewComboBoxColumn();
            this.self_comming = new DataGridViewComboBoxColumn();
            this.kitchen1 = new DataGridViewComboBoxColumn();
            this.kitchen2 = new DataGridViewComboBoxColumn();
            this.branch_id = new DataGridViewTextBoxColumn();
            this.dgv_brach_printing = new DataGridView();
            this.delete_printer_info = new Button();
            this.dataGridView_offlineOrder = new DataGridView();
            this.dataGridView_registeredOrder = new DataGridView();
            this.listBoxCallerId = new ListBox();
            this.listBoxCallerIdIp = new ListBox();
            this.tb_addIpToCallerId = new TextBox();
            this.btn_addToListBoxCallerIdIp = new Button();
            this.rb_active_pos_ap = new RadioButton();
            this.rb_active_pos_irankish = new RadioButton();
            this.tb_AP_IP = new TextBox();
            this.label_tb_AP_IP = new Label();
            this.tb_AP_Port = new TextBox();
            this.label_tb_AP_Port = new Label();
            this.btn_start_ap = new Button();
            this.dgv_pos_ap = new DataGridView();
            this.tb_irankish_SerialNo = new TextBox();
            this.label_tb_irankish_SerialNo = new Label();
            this.tb_irankish_TerminalId = new TextBox();
            this.label_tb_irankish_TerminalId = new Label();
            this.tb_irankish_AcceptorId = new TextBox();
            this.label_tb_irankish_AcceptorId = new Label();
            this.tb_irankish_IP = new TextBox();
            this.label_tb_irankish_IP = new Label();
            this.tb_irankish_Port = new TextBox();
            this.label_tb_irankish_Port = new Label();
            this.btn_start_irankish = new Button();
            this.dgv_pos_irankish = new DataGridView();
            this.tb_numberPagerVoice = new TextBox();
            this.btn_playPagerVoice = new Button();
            this.btn_playPagerVoicePlus1 = new Button();
            this.cb_playNumberSound = new CheckBox();
            this.cb_hereYouAreAtLast = new CheckBox();
            this.cb_2secSpaceAtEnd = new CheckBox();
            this.cb_selectPagerAlarmDingAtFirst = new ComboBox();
            this.label_ding = new Label();
            this.cb_selectVoiceDeliveryMan = new ComboBox();
            this.label_notif = new Label();
            this.btn_runOfflineSystem = new Button();
            this.lbl_dist_version = new Label();
            this.lbl_autoInstallerOfflineOrder = new Label();
            this.progressBar_download = new ProgressBar();
            this.btn_active_manual_installation = new Button();
            this.btn_manual_installation = new Button();
            this.showToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.timer1 = new Timer(this.components);
            this.secretary_report = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            this.secretary_report_72mm1 = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            this.kitchen_report = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            this.kitchen_report_72mm1 = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            this.kitchen_report_cancel1 = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            this.kitchen_report_cancel_72mm1 = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            this.SuspendLayout();
            // labelStatus
            this.labelStatus.Bounds = new Rectangle(12, 8, 300, 40);
            this.labelStatus.ForeColor = Color.White;
            this.labelStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(this.labelStatus);
            // cb_connectToInternet
            this.cb_connectToInternet.Bounds = new Rectangle(330, 16, 160, 24);
            this.cb_connectToInternet.Text = "اتصال به اینترنت";
            this.cb_connectToInternet.Checked = true;
            this.cb_connectToInternet.ForeColor = Color.White;
            this.cb_connectToInternet.CheckedChanged += this.cb_connectToInternet_CheckedChanged;
            this.Controls.Add(this.cb_connectToInternet);
            // tabControl1
            this.tabControl1.Bounds = new Rectangle(12, 56, 960, 560);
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
            this.textBoxLogin.Bounds = new Rectangle(560, 30, 250, 24);
            this.textBoxLogin.KeyDown += this.textBoxLogin_KeyDown;
            this.tabPage_login.Controls.Add(this.textBoxLogin);
            // label_mobile
            this.label_mobile.Bounds = new Rectangle(820, 33, 100, 24);
            this.label_mobile.Text = "موبایل";
            this.tabPage_login.Controls.Add(this.label_mobile);
            // textBoxPassword
            this.textBoxPassword.Bounds = new Rectangle(560, 64, 250, 24);
            this.textBoxPassword.KeyDown += this.textBoxLogin_KeyDown;
            this.tabPage_login.Controls.Add(this.textBoxPassword);
            // label_password
            this.label_password.Bounds = new Rectangle(820, 67, 100, 24);
            this.label_password.Text = "رمز عبور";
            this.tabPage_login.Controls.Add(this.label_password);
            // cb_is_active_auto_login
            this.cb_is_active_auto_login.Bounds = new Rectangle(560, 98, 250, 24);
            this.cb_is_active_auto_login.Text = "ورود خودکار";
            this.cb_is_active_auto_login.CheckedChanged += this.cb_is_active_auto_login_CheckedChanged;
            this.tabPage_login.Controls.Add(this.cb_is_active_auto_login);
            // btn_login
            this.btn_login.Bounds = new Rectangle(660, 132, 150, 32);
            this.btn_login.Text = "ورود";
            this.btn_login.Click += this.btn_login_Click;
            this.tabPage_login.Controls.Add(this.btn_login);
            // btn_logout
            this.btn_logout.Bounds = new Rectangle(500, 132, 150, 32);
            this.btn_logout.Text = "خروج از حساب";
            this.btn_logout.Click += this.btn_logout_Click;
            this.tabPage_login.Controls.Add(this.btn_logout);
            // labelLoginStatus
            this.labelLoginStatus.Bounds = new Rectangle(300, 176, 510, 48);
            this.labelLoginStatus.ForeColor = Color.Crimson;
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
            this.dgv_brach_printing.Bounds = new Rectangle(8, 8, 936, 460);
            this.dgv_brach_printing.AllowUserToAddRows = false;
            this.dgv_brach_printing.AllowUserToDeleteRows = false;
            this.dgv_brach_printing.CellValueChanged += this.dgv_brach_printing_CellValueChanged;
            this.tabPage_printers.Controls.Add(this.dgv_brach_printing);
            this.dgv_brach_printing.Columns.AddRange(new DataGridViewColumn[] { this.branch_name, this.send_order, this.self_comming, this.kitchen1, this.kitchen2, this.branch_id });
            // delete_printer_info
            this.delete_printer_info.Bounds = new Rectangle(744, 476, 200, 32);
            this.delete_printer_info.Text = "پاک کردن اطلاعات پرینتر";
            this.delete_printer_info.Click += this.delete_printer_info_Click;
            this.tabPage_printers.Controls.Add(this.delete_printer_info);
            // dataGridView_offlineOrder
            this.dataGridView_offlineOrder.Bounds = new Rectangle(8, 8, 936, 250);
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
            this.dataGridView_registeredOrder.Bounds = new Rectangle(8, 266, 936, 250);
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
            this.listBoxCallerId.Bounds = new Rectangle(500, 8, 440, 460);
            this.listBoxCallerId.DoubleClick += this.listBoxCallerId_DoubleClick;
            this.tabPage_callerId.Controls.Add(this.listBoxCallerId);
            // listBoxCallerIdIp
            this.listBoxCallerIdIp.Bounds = new Rectangle(8, 48, 440, 420);
            this.listBoxCallerIdIp.DoubleClick += this.listBoxCallerIdIp_DoubleClick;
            this.tabPage_callerId.Controls.Add(this.listBoxCallerIdIp);
            // tb_addIpToCallerId
            this.tb_addIpToCallerId.Bounds = new Rectangle(160, 12, 288, 24);
            this.tabPage_callerId.Controls.Add(this.tb_addIpToCallerId);
            // btn_addToListBoxCallerIdIp
            this.btn_addToListBoxCallerIdIp.Bounds = new Rectangle(8, 10, 140, 28);
            this.btn_addToListBoxCallerIdIp.Text = "افزودن آی پی";
            this.btn_addToListBoxCallerIdIp.Click += this.btn_addToListBoxCallerIdIp_Click;
            this.tabPage_callerId.Controls.Add(this.btn_addToListBoxCallerIdIp);
            // rb_active_pos_ap
            this.rb_active_pos_ap.Bounds = new Rectangle(800, 8, 140, 24);
            this.rb_active_pos_ap.Text = "کارتخوان AP";
            this.rb_active_pos_ap.CheckedChanged += this.rb_active_pos_ap_CheckedChanged;
            this.tabPage_pos.Controls.Add(this.rb_active_pos_ap);
            // rb_active_pos_irankish
            this.rb_active_pos_irankish.Bounds = new Rectangle(640, 8, 140, 24);
            this.rb_active_pos_irankish.Text = "کارتخوان ایران کیش";
            this.rb_active_pos_irankish.CheckedChanged += this.rb_active_pos_irankish_CheckedChanged;
            this.tabPage_pos.Controls.Add(this.rb_active_pos_irankish);
            // tb_AP_IP
            this.tb_AP_IP.Bounds = new Rectangle(640, 40, 200, 24);
            this.tb_AP_IP.TextChanged += this.tb_AP_IP_TextChanged;
            this.tabPage_pos.Controls.Add(this.tb_AP_IP);
            // label_tb_AP_IP
            this.label_tb_AP_IP.Bounds = new Rectangle(844, 43, 100, 24);
            this.label_tb_AP_IP.Text = "آی پی AP";
            this.tabPage_pos.Controls.Add(this.label_tb_AP_IP);
            // tb_AP_Port
            this.tb_AP_Port.Bounds = new Rectangle(640, 70, 200, 24);
            this.tb_AP_Port.TextChanged += this.tb_AP_Port_TextChanged;
            this.tabPage_pos.Controls.Add(this.tb_AP_Port);
            // label_tb_AP_Port
            this.label_tb_AP_Port.Bounds = new Rectangle(844, 73, 100, 24);
            this.label_tb_AP_Port.Text = "پورت AP";
            this.tabPage_pos.Controls.Add(this.label_tb_AP_Port);
            // btn_start_ap
            this.btn_start_ap.Bounds = new Rectangle(640, 100, 200, 28);
            this.btn_start_ap.Text = "اتصال به AP";
            this.btn_start_ap.Click += this.btn_start_ap_Click;
            this.tabPage_pos.Controls.Add(this.btn_start_ap);
            // dgv_pos_ap
            this.dgv_pos_ap.Bounds = new Rectangle(8, 140, 620, 180);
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
            this.tb_irankish_SerialNo.Bounds = new Rectangle(640, 340, 200, 24);
            this.tb_irankish_SerialNo.TextChanged += this.tb_irankish_SerialNo_TextChanged;
            this.tabPage_pos.Controls.Add(this.tb_irankish_SerialNo);
            // label_tb_irankish_SerialNo
            this.label_tb_irankish_SerialNo.Bounds = new Rectangle(844, 343, 100, 24);
            this.label_tb_irankish_SerialNo.Text = "سریال";
            this.tabPage_pos.Controls.Add(this.label_tb_irankish_SerialNo);
            // tb_irankish_TerminalId
            this.tb_irankish_TerminalId.Bounds = new Rectangle(640, 370, 200, 24);
            this.tb_irankish_TerminalId.TextChanged += this.tb_irankish_TerminalId_TextChanged;
            this.tabPage_pos.Controls.Add(this.tb_irankish_TerminalId);
            // label_tb_irankish_TerminalId
            this.label_tb_irankish_TerminalId.Bounds = new Rectangle(844, 373, 100, 24);
            this.label_tb_irankish_TerminalId.Text = "ترمینال";
            this.tabPage_pos.Controls.Add(this.label_tb_irankish_TerminalId);
            // tb_irankish_AcceptorId
            this.tb_irankish_AcceptorId.Bounds = new Rectangle(640, 400, 200, 24);
            this.tb_irankish_AcceptorId.TextChanged += this.tb_irankish_AcceptorId_TextChanged;
            this.tabPage_pos.Controls.Add(this.tb_irankish_AcceptorId);
            // label_tb_irankish_AcceptorId
            this.label_tb_irankish_AcceptorId.Bounds = new Rectangle(844, 403, 100, 24);
            this.label_tb_irankish_AcceptorId.Text = "پذیرنده";
            this.tabPage_pos.Controls.Add(this.label_tb_irankish_AcceptorId);
            // tb_irankish_IP
            this.tb_irankish_IP.Bounds = new Rectangle(640, 430, 200, 24);
            this.tb_irankish_IP.TextChanged += this.tb_irankish_IP_TextChanged;
            this.tabPage_pos.Controls.Add(this.tb_irankish_IP);
            // label_tb_irankish_IP
            this.label_tb_irankish_IP.Bounds = new Rectangle(844, 433, 100, 24);
            this.label_tb_irankish_IP.Text = "آی پی";
            this.tabPage_pos.Controls.Add(this.label_tb_irankish_IP);
            // tb_irankish_Port
            this.tb_irankish_Port.Bounds = new Rectangle(640, 460, 200, 24);
            this.tb_irankish_Port.TextChanged += this.tb_irankish_Port_TextChanged;
            this.tabPage_pos.Controls.Add(this.tb_irankish_Port);
            // label_tb_irankish_Port
            this.label_tb_irankish_Port.Bounds = new Rectangle(844, 463, 100, 24);
            this.label_tb_irankish_Port.Text = "پورت";
            this.tabPage_pos.Controls.Add(this.label_tb_irankish_Port);
            // btn_start_irankish
            this.btn_start_irankish.Bounds = new Rectangle(640, 490, 200, 28);
            this.btn_start_irankish.Text = "اتصال به ایران کیش";
            this.btn_start_irankish.Click += this.btn_start_irankish_Click;
            this.tabPage_pos.Controls.Add(this.btn_start_irankish);
            // dgv_pos_irankish
            this.dgv_pos_irankish.Bounds = new Rectangle(8, 330, 620, 190);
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
            this.tb_numberPagerVoice.Bounds = new Rectangle(640, 20, 200, 24);
            this.tb_numberPagerVoice.TextChanged += this.tb_numberPagerVoice_TextChanged;
            this.tabPage_pager.Controls.Add(this.tb_numberPagerVoice);
            // btn_playPagerVoice
            this.btn_playPagerVoice.Bounds = new Rectangle(540, 18, 90, 28);
            this.btn_playPagerVoice.Text = "پخش";
            this.btn_playPagerVoice.Click += this.btn_playPagerVoice_Click;
            this.tabPage_pager.Controls.Add(this.btn_playPagerVoice);
            // btn_playPagerVoicePlus1
            this.btn_playPagerVoicePlus1.Bounds = new Rectangle(440, 18, 90, 28);
            this.btn_playPagerVoicePlus1.Text = "+1";
            this.btn_playPagerVoicePlus1.Click += this.btn_playPagerVoicePlus1_Click;
            this.tabPage_pager.Controls.Add(this.btn_playPagerVoicePlus1);
            // cb_playNumberSound
            this.cb_playNumberSound.Bounds = new Rectangle(640, 56, 300, 24);
            this.cb_playNumberSound.Text = "پخش کلمه شماره";
            this.cb_playNumberSound.CheckedChanged += this.cb_playNumberSound_CheckedChanged;
            this.tabPage_pager.Controls.Add(this.cb_playNumberSound);
            // cb_hereYouAreAtLast
            this.cb_hereYouAreAtLast.Bounds = new Rectangle(640, 86, 300, 24);
            this.cb_hereYouAreAtLast.Text = "پخش بفرمایید در پایان";
            this.cb_hereYouAreAtLast.CheckedChanged += this.cb_hereYouAreAtLast_CheckedChanged;
            this.tabPage_pager.Controls.Add(this.cb_hereYouAreAtLast);
            // cb_2secSpaceAtEnd
            this.cb_2secSpaceAtEnd.Bounds = new Rectangle(640, 116, 300, 24);
            this.cb_2secSpaceAtEnd.Text = "دو ثانیه مکث در پایان";
            this.cb_2secSpaceAtEnd.CheckedChanged += this.cb_2secSpaceAtEnd_CheckedChanged;
            this.tabPage_pager.Controls.Add(this.cb_2secSpaceAtEnd);
            // cb_selectPagerAlarmDingAtFirst
            this.cb_selectPagerAlarmDingAtFirst.Bounds = new Rectangle(640, 146, 200, 24);
            this.cb_selectPagerAlarmDingAtFirst.SelectedIndexChanged += this.cb_selectPagerAlarmDingAtFirst_SelectedIndexChanged;
            this.tabPage_pager.Controls.Add(this.cb_selectPagerAlarmDingAtFirst);
            // label_ding
            this.label_ding.Bounds = new Rectangle(844, 149, 100, 24);
            this.label_ding.Text = "صدای زنگ";
            this.tabPage_pager.Controls.Add(this.label_ding);
            // cb_selectVoiceDeliveryMan
            this.cb_selectVoiceDeliveryMan.Bounds = new Rectangle(640, 176, 200, 24);
            this.cb_selectVoiceDeliveryMan.SelectedIndexChanged += this.cb_selectVoiceDeliveryMan_SelectedIndexChanged;
            this.tabPage_pager.Controls.Add(this.cb_selectVoiceDeliveryMan);
            // label_notif
            this.label_notif.Bounds = new Rectangle(844, 179, 100, 24);
            this.label_notif.Text = "صدای پیک";
            this.tabPage_pager.Controls.Add(this.label_notif);
            // btn_runOfflineSystem
            this.btn_runOfflineSystem.Bounds = new Rectangle(740, 20, 200, 32);
            this.btn_runOfflineSystem.Text = "اجرا سرور";
            this.btn_runOfflineSystem.Click += this.btn_runOfflineSystem_Click;
            this.tabPage_offlineSystem.Controls.Add(this.btn_runOfflineSystem);
            // lbl_dist_version
            this.lbl_dist_version.Bounds = new Rectangle(540, 26, 190, 24);
            this.tabPage_offlineSystem.Controls.Add(this.lbl_dist_version);
            // lbl_autoInstallerOfflineOrder
            this.lbl_autoInstallerOfflineOrder.Bounds = new Rectangle(340, 64, 600, 24);
            this.tabPage_offlineSystem.Controls.Add(this.lbl_autoInstallerOfflineOrder);
            // progressBar_download
            this.progressBar_download.Bounds = new Rectangle(340, 96, 600, 20);
            this.progressBar_download.Visible = false;
            this.tabPage_offlineSystem.Controls.Add(this.progressBar_download);
            // btn_active_manual_installation
            this.btn_active_manual_installation.Bounds = new Rectangle(740, 130, 200, 32);
            this.btn_active_manual_installation.Text = "فعال سازی نصب دستی";
            this.btn_active_manual_installation.Click += this.btn_active_manual_installation_Click;
            this.tabPage_offlineSystem.Controls.Add(this.btn_active_manual_installation);
            // btn_manual_installation
            this.btn_manual_installation.Bounds = new Rectangle(740, 20, 200, 32);
            this.btn_manual_installation.Text = "نصب سیستم آفلاین";
            this.btn_manual_installation.Click += this.btn_manual_installation_Click;
            this.tabPage_installationOffline.Controls.Add(this.btn_manual_installation);
            // showToolStripMenuItem
            this.showToolStripMenuItem.Text = "نمایش";
            this.showToolStripMenuItem.Click += this.showToolStripMenuItem_Click;
            // exitToolStripMenuItem
            this.exitToolStripMenuItem.Text = "خروج";
            this.exitToolStripMenuItem.Click += this.exitToolStripMenuItem_Click;
            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.showToolStripMenuItem, this.exitToolStripMenuItem });
            // notifyIcon1
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = SystemIcons.Application;
            this.notifyIcon1.Text = "printer_rest";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += this.notifyIcon1_MouseDoubleClick;
            // timer1
            this.timer1.Interval = 1000;
            this.timer1.Tick += this.timer1_Tick;
            // Form1
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(40, 44, 52);
            this.ClientSize = new Size(984, 628);
            this.Icon = SystemIcons.Application;
            this.Name = "Form1";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "پرینتر رستوران";
            this.FormClosing += this.Form1_FormClosing;
            this.Load += this.Form1_Load;
            this.Move += this.Form1_Move;
            this.ResumeLayout(false);
        }

        private Label labelStatus;
        private CheckBox cb_connectToInternet;
        private TabControl tabControl1;
        private TabPage tabPage_login;
        private TabPage tabPage_printers;
        private TabPage tabPage_offlineOrder;
        private TabPage tabPage_callerId;
        private TabPage tabPage_pos;
        private TabPage tabPage_pager;
        private TabPage tabPage_offlineSystem;
        private TabPage tabPage_installationOffline;
        private TextBox textBoxLogin;
        private Label label_mobile;
        private TextBox textBoxPassword;
        private Label label_password;
        private CheckBox cb_is_active_auto_login;
        private Button btn_login;
        private Button btn_logout;
        private Label labelLoginStatus;
        private DataGridViewTextBoxColumn branch_name;
        private DataGridViewComboBoxColumn send_order;
        private DataGridViewComboBoxColumn self_comming;
        private DataGridViewComboBoxColumn kitchen1;
        private DataGridViewComboBoxColumn kitchen2;
        private DataGridViewTextBoxColumn branch_id;
        private DataGridView dgv_brach_printing;
        private Button delete_printer_info;
        private DataGridView dataGridView_offlineOrder;
        private DataGridView dataGridView_registeredOrder;
        private ListBox listBoxCallerId;
        private ListBox listBoxCallerIdIp;
        private TextBox tb_addIpToCallerId;
        private Button btn_addToListBoxCallerIdIp;
        private RadioButton rb_active_pos_ap;
        private RadioButton rb_active_pos_irankish;
        private TextBox tb_AP_IP;
        private Label label_tb_AP_IP;
        private TextBox tb_AP_Port;
        private Label label_tb_AP_Port;
        private Button btn_start_ap;
        private DataGridView dgv_pos_ap;
        private TextBox tb_irankish_SerialNo;
        private Label label_tb_irankish_SerialNo;
        private TextBox tb_irankish_TerminalId;
        private Label label_tb_irankish_TerminalId;
        private TextBox tb_irankish_AcceptorId;
        private Label label_tb_irankish_AcceptorId;
        private TextBox tb_irankish_IP;
        private Label label_tb_irankish_IP;
        private TextBox tb_irankish_Port;
        private Label label_tb_irankish_Port;
        private Button btn_start_irankish;
        private DataGridView dgv_pos_irankish;
        private TextBox tb_numberPagerVoice;
        private Button btn_playPagerVoice;
        private Button btn_playPagerVoicePlus1;
        private CheckBox cb_playNumberSound;
        private CheckBox cb_hereYouAreAtLast;
        private CheckBox cb_2secSpaceAtEnd;
        private ComboBox cb_selectPagerAlarmDingAtFirst;
        private Label label_ding;
        private ComboBox cb_selectVoiceDeliveryMan;
        private Label label_notif;
        private Button btn_runOfflineSystem;
        private Label lbl_dist_version;
        private Label lbl_autoInstallerOfflineOrder;
        private ProgressBar progressBar_download;
        private Button btn_active_manual_installation;
        private Button btn_manual_installation;
        private ToolStripMenuItem showToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private NotifyIcon notifyIcon1;
        private Timer timer1;
        private CrystalDecisions.CrystalReports.Engine.ReportClass secretary_report;
        private CrystalDecisions.CrystalReports.Engine.ReportClass secretary_report_72mm1;
        private CrystalDecisions.CrystalReports.Engine.ReportClass kitchen_report;
        private CrystalDecisions.CrystalReports.Engine.ReportClass kitchen_report_72mm1;
        private CrystalDecisions.CrystalReports.Engine.ReportClass kitchen_report_cancel1;
        private CrystalDecisions.CrystalReports.Engine.ReportClass kitchen_report_cancel_72mm1;
    }
}
