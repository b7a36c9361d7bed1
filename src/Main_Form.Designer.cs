namespace Cong_GDBHYT
{
    partial class Main_Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main_Form));
            tabControl = new System.Windows.Forms.TabControl();
            tabPage_cong = new System.Windows.Forms.TabPage();
            panel_WEB = new System.Windows.Forms.Panel();
            groupBox10 = new System.Windows.Forms.GroupBox();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            lbl_hs_xoa = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            groupBox_checkin = new System.Windows.Forms.GroupBox();
            btn_groupBox_checkin_hide = new System.Windows.Forms.Button();
            btn_checkin_bn = new System.Windows.Forms.Button();
            btn_tim_bn = new System.Windows.Forms.Button();
            txt_namsinh = new System.Windows.Forms.TextBox();
            txt_mabn = new System.Windows.Forms.TextBox();
            txt_hoten = new System.Windows.Forms.TextBox();
            txt_so_the = new System.Windows.Forms.TextBox();
            txt_makcb = new System.Windows.Forms.TextBox();
            label40 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            groupBox_captcha = new System.Windows.Forms.GroupBox();
            button_refresh = new System.Windows.Forms.Button();
            checkBox_Auto = new System.Windows.Forms.CheckBox();
            txt_password = new System.Windows.Forms.TextBox();
            txt_user = new System.Windows.Forms.TextBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            btn_dang_nhap = new System.Windows.Forms.Button();
            txt_capcha_base64 = new System.Windows.Forms.TextBox();
            label35 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label51 = new System.Windows.Forms.Label();
            cbo_ds_cskcb = new System.Windows.Forms.ComboBox();
            btn_hide_captcha = new System.Windows.Forms.Button();
            richTextBox_Captcha = new System.Windows.Forms.RichTextBox();
            tabPage_Doi_chieu = new System.Windows.Forms.TabPage();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            groupBox1 = new System.Windows.Forms.GroupBox();
            lbl_kt_trung_noi = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            groupBox3 = new System.Windows.Forms.GroupBox();
            btn_xoa_dong = new System.Windows.Forms.Button();
            btn_nap_3360 = new System.Windows.Forms.Button();
            chk_tinh_lai_tong_tien = new System.Windows.Forms.CheckBox();
            chk_co_bhtt = new System.Windows.Forms.CheckBox();
            btn_nap_his = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            cbo_dang_dt = new System.Windows.Forms.ComboBox();
            khoa_tt = new System.Windows.Forms.ComboBox();
            ngay_tt_tu = new System.Windows.Forms.DateTimePicker();
            cbo_kieu_ngay = new System.Windows.Forms.ComboBox();
            ngay_tt_den = new System.Windows.Forms.DateTimePicker();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            txt_file_3360_path = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            btn_xuat_excel_ds = new System.Windows.Forms.Button();
            GridView_HIS = new System.Windows.Forms.DataGridView();
            stt_his = new System.Windows.Forms.DataGridViewTextBoxColumn();
            MA_BN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            MA_THE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            mabn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            HO_TEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            NGAY_VAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            NGAY_RA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            T_TONGCHI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            T_BHTT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            T_BNTT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ketqua = new System.Windows.Forms.DataGridViewTextBoxColumn();
            thongtin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Tong_BHTT = new System.Windows.Forms.TextBox();
            Tong_BN = new System.Windows.Forms.TextBox();
            Tong_BNTT = new System.Windows.Forms.TextBox();
            tongtien = new System.Windows.Forms.TextBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            btn_clear_gridview_web = new System.Windows.Forms.Button();
            label13 = new System.Windows.Forms.Label();
            groupBox4 = new System.Windows.Forms.GroupBox();
            btn_copy = new System.Windows.Forms.Button();
            lbl_kiem_tra_hs = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            btn_loc = new System.Windows.Forms.Button();
            Loai_kt = new System.Windows.Forms.ComboBox();
            label12 = new System.Windows.Forms.Label();
            GridView_Web = new System.Windows.Forms.DataGridView();
            stt_web = new System.Windows.Forms.DataGridViewTextBoxColumn();
            trangthaiky = new System.Windows.Forms.DataGridViewTextBoxColumn();
            mathe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            mabenhnhan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            hovaten = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ngaysinh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            gioi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ngayvao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ngayra1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            chandoan1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            kq_dieutri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tongchi1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            benhnhantt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            baohiemtt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sophieu1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ngayttoan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ngayguihso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ngaydenghi2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            loaihso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ghichu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txt_tong_tien_gd = new System.Windows.Forms.TextBox();
            txt_tong_bntt_gd = new System.Windows.Forms.TextBox();
            txt_tong_bn_gd = new System.Windows.Forms.TextBox();
            txt_tong_bhtt_gd = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            tabPage_Cau_hinh = new System.Windows.Forms.TabPage();
            groupBox6 = new System.Windows.Forms.GroupBox();
            button_Serial_Key = new System.Windows.Forms.Button();
            groupBox7 = new System.Windows.Forms.GroupBox();
            richTextBox1 = new System.Windows.Forms.RichTextBox();
            txt_code = new System.Windows.Forms.RichTextBox();
            label24 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            groupBox_tt_dang_nhap = new System.Windows.Forms.GroupBox();
            chk_khop_3360 = new System.Windows.Forms.CheckBox();
            chk_doi_excel = new System.Windows.Forms.CheckBox();
            chk_nap3360 = new System.Windows.Forms.CheckBox();
            label20 = new System.Windows.Forms.Label();
            txt_url = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            cbo_phien_ban_his = new System.Windows.Forms.ComboBox();
            txt_token_telegram = new System.Windows.Forms.TextBox();
            btn_con_web = new System.Windows.Forms.Button();
            btn_con_130 = new System.Windows.Forms.Button();
            btn_con_his = new System.Windows.Forms.Button();
            txt_ma_cskcb = new System.Windows.Forms.TextBox();
            txt_id_telegram = new System.Windows.Forms.TextBox();
            txt_password_gdbh = new System.Windows.Forms.TextBox();
            txt_password_130 = new System.Windows.Forms.TextBox();
            txt_password_his = new System.Windows.Forms.TextBox();
            txt_username_gdbh = new System.Windows.Forms.TextBox();
            txt_username_130 = new System.Windows.Forms.TextBox();
            txt_username_his = new System.Windows.Forms.TextBox();
            txt_server_130 = new System.Windows.Forms.TextBox();
            txt_server_his = new System.Windows.Forms.TextBox();
            cbo_data_130 = new System.Windows.Forms.ComboBox();
            cbo_data_his = new System.Windows.Forms.ComboBox();
            label46 = new System.Windows.Forms.Label();
            label43 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            lbl_dotnet_ver = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label44 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            txt_key = new System.Windows.Forms.TextBox();
            txt_key_unlock = new System.Windows.Forms.TextBox();
            lbl_so_ngay_con_lai = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            lbl_ngay_het_han = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            txt_url_add = new System.Windows.Forms.TextBox();
            chk_tu_dong_nap = new System.Windows.Forms.CheckBox();
            btn_nap_xml = new System.Windows.Forms.Button();
            cbo_so_hs = new System.Windows.Forms.ComboBox();
            lbl_id = new System.Windows.Forms.Label();
            btn_delete = new System.Windows.Forms.Button();
            btn_check = new System.Windows.Forms.Button();
            btnUpdate = new System.Windows.Forms.Button();
            tabControl.SuspendLayout();
            tabPage_cong.SuspendLayout();
            panel_WEB.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox_checkin.SuspendLayout();
            groupBox_captcha.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            tabPage_Doi_chieu.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GridView_HIS).BeginInit();
            groupBox2.SuspendLayout();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GridView_Web).BeginInit();
            tabPage_Cau_hinh.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox_tt_dang_nhap.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabControl.Controls.Add(tabPage_cong);
            tabControl.Controls.Add(tabPage_Doi_chieu);
            tabControl.Controls.Add(tabPage_Cau_hinh);
            tabControl.Location = new System.Drawing.Point(4, 2);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(1340, 537);
            tabControl.TabIndex = 0;
            tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
            // 
            // tabPage_cong
            // 
            tabPage_cong.Controls.Add(panel_WEB);
            tabPage_cong.Location = new System.Drawing.Point(4, 22);
            tabPage_cong.Name = "tabPage_cong";
            tabPage_cong.Padding = new System.Windows.Forms.Padding(3);
            tabPage_cong.Size = new System.Drawing.Size(1332, 511);
            tabPage_cong.TabIndex = 0;
            tabPage_cong.Text = "Cổng giám định";
            tabPage_cong.UseVisualStyleBackColor = true;
            // 
            // panel_WEB
            // 
            panel_WEB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel_WEB.Controls.Add(groupBox10);
            panel_WEB.Controls.Add(groupBox_checkin);
            panel_WEB.Controls.Add(groupBox_captcha);
            panel_WEB.Location = new System.Drawing.Point(3, 3);
            panel_WEB.Name = "panel_WEB";
            panel_WEB.Size = new System.Drawing.Size(1329, 505);
            panel_WEB.TabIndex = 0;
            // 
            // groupBox10
            // 
            groupBox10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            groupBox10.Controls.Add(progressBar1);
            groupBox10.Controls.Add(lbl_hs_xoa);
            groupBox10.Controls.Add(label36);
            groupBox10.Location = new System.Drawing.Point(555, 3);
            groupBox10.MaximumSize = new System.Drawing.Size(215, 80);
            groupBox10.MinimumSize = new System.Drawing.Size(215, 80);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(215, 80);
            groupBox10.TabIndex = 30;
            groupBox10.TabStop = false;
            groupBox10.Visible = false;
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(16, 51);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(185, 23);
            progressBar1.TabIndex = 1;
            // 
            // lbl_hs_xoa
            // 
            lbl_hs_xoa.AutoSize = true;
            lbl_hs_xoa.Location = new System.Drawing.Point(15, 32);
            lbl_hs_xoa.Name = "lbl_hs_xoa";
            lbl_hs_xoa.Size = new System.Drawing.Size(180, 13);
            lbl_hs_xoa.TabIndex = 0;
            lbl_hs_xoa.Text = "Đang thực hiện ? hồ sơ. Làm ơn đợi!";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(71, 13);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(73, 13);
            label36.TabIndex = 0;
            label36.Text = "TRẠNG THÁI";
            label36.Click += label36_Click;
            // 
            // groupBox_checkin
            // 
            groupBox_checkin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            groupBox_checkin.Controls.Add(btn_groupBox_checkin_hide);
            groupBox_checkin.Controls.Add(btn_checkin_bn);
            groupBox_checkin.Controls.Add(btn_tim_bn);
            groupBox_checkin.Controls.Add(txt_namsinh);
            groupBox_checkin.Controls.Add(txt_mabn);
            groupBox_checkin.Controls.Add(txt_hoten);
            groupBox_checkin.Controls.Add(txt_so_the);
            groupBox_checkin.Controls.Add(txt_makcb);
            groupBox_checkin.Controls.Add(label40);
            groupBox_checkin.Controls.Add(label39);
            groupBox_checkin.Controls.Add(label38);
            groupBox_checkin.Controls.Add(label41);
            groupBox_checkin.Controls.Add(label37);
            groupBox_checkin.Location = new System.Drawing.Point(491, 331);
            groupBox_checkin.Name = "groupBox_checkin";
            groupBox_checkin.Size = new System.Drawing.Size(330, 118);
            groupBox_checkin.TabIndex = 29;
            groupBox_checkin.TabStop = false;
            groupBox_checkin.Visible = false;
            // 
            // btn_groupBox_checkin_hide
            // 
            btn_groupBox_checkin_hide.Location = new System.Drawing.Point(135, 87);
            btn_groupBox_checkin_hide.Name = "btn_groupBox_checkin_hide";
            btn_groupBox_checkin_hide.Size = new System.Drawing.Size(75, 23);
            btn_groupBox_checkin_hide.TabIndex = 3;
            btn_groupBox_checkin_hide.Text = "Ẩn";
            btn_groupBox_checkin_hide.UseVisualStyleBackColor = true;
            btn_groupBox_checkin_hide.Click += btn_groupBox_checkin_hide_Click;
            // 
            // btn_checkin_bn
            // 
            btn_checkin_bn.Location = new System.Drawing.Point(244, 87);
            btn_checkin_bn.Name = "btn_checkin_bn";
            btn_checkin_bn.Size = new System.Drawing.Size(75, 23);
            btn_checkin_bn.TabIndex = 2;
            btn_checkin_bn.Text = "Checkin";
            btn_checkin_bn.UseVisualStyleBackColor = true;
            // 
            // btn_tim_bn
            // 
            btn_tim_bn.Location = new System.Drawing.Point(9, 87);
            btn_tim_bn.Name = "btn_tim_bn";
            btn_tim_bn.Size = new System.Drawing.Size(87, 23);
            btn_tim_bn.TabIndex = 2;
            btn_tim_bn.Text = "Tìm bệnh nhân";
            btn_tim_bn.UseVisualStyleBackColor = true;
            btn_tim_bn.Click += btn_tim_bn_Click;
            // 
            // txt_namsinh
            // 
            txt_namsinh.Location = new System.Drawing.Point(244, 61);
            txt_namsinh.Name = "txt_namsinh";
            txt_namsinh.Size = new System.Drawing.Size(75, 20);
            txt_namsinh.TabIndex = 1;
            // 
            // txt_mabn
            // 
            txt_mabn.Location = new System.Drawing.Point(200, 16);
            txt_mabn.Name = "txt_mabn";
            txt_mabn.Size = new System.Drawing.Size(119, 20);
            txt_mabn.TabIndex = 1;
            // 
            // txt_hoten
            // 
            txt_hoten.Location = new System.Drawing.Point(114, 61);
            txt_hoten.Name = "txt_hoten";
            txt_hoten.Size = new System.Drawing.Size(124, 20);
            txt_hoten.TabIndex = 1;
            // 
            // txt_so_the
            // 
            txt_so_the.Location = new System.Drawing.Point(9, 61);
            txt_so_the.Name = "txt_so_the";
            txt_so_the.Size = new System.Drawing.Size(100, 20);
            txt_so_the.TabIndex = 1;
            // 
            // txt_makcb
            // 
            txt_makcb.Location = new System.Drawing.Point(52, 16);
            txt_makcb.Name = "txt_makcb";
            txt_makcb.Size = new System.Drawing.Size(93, 20);
            txt_makcb.TabIndex = 1;
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new System.Drawing.Point(241, 44);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(54, 13);
            label40.TabIndex = 0;
            label40.Text = "Ngày sinh";
            label40.Click += label40_Click;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new System.Drawing.Point(112, 45);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(39, 13);
            label39.TabIndex = 0;
            label39.Text = "Họ tên";
            label39.Click += label39_Click;
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new System.Drawing.Point(6, 44);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(70, 13);
            label38.TabIndex = 0;
            label38.Text = "Số thẻ BHYT";
            label38.Click += label38_Click;
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(154, 19);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(40, 13);
            label41.TabIndex = 0;
            label41.Text = "Mã BN";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new System.Drawing.Point(6, 19);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(46, 13);
            label37.TabIndex = 0;
            label37.Text = "Mã KCB";
            // 
            // groupBox_captcha
            // 
            groupBox_captcha.Anchor = System.Windows.Forms.AnchorStyles.Top;
            groupBox_captcha.Controls.Add(button_refresh);
            groupBox_captcha.Controls.Add(checkBox_Auto);
            groupBox_captcha.Controls.Add(txt_password);
            groupBox_captcha.Controls.Add(txt_user);
            groupBox_captcha.Controls.Add(pictureBox1);
            groupBox_captcha.Controls.Add(btn_dang_nhap);
            groupBox_captcha.Controls.Add(txt_capcha_base64);
            groupBox_captcha.Controls.Add(label35);
            groupBox_captcha.Controls.Add(label15);
            groupBox_captcha.Controls.Add(label51);
            groupBox_captcha.Controls.Add(cbo_ds_cskcb);
            groupBox_captcha.Controls.Add(btn_hide_captcha);
            groupBox_captcha.Controls.Add(richTextBox_Captcha);
            groupBox_captcha.Location = new System.Drawing.Point(523, 129);
            groupBox_captcha.Name = "groupBox_captcha";
            groupBox_captcha.Size = new System.Drawing.Size(273, 196);
            groupBox_captcha.TabIndex = 13;
            groupBox_captcha.TabStop = false;
            groupBox_captcha.Visible = false;
            // 
            // button_refresh
            // 
            button_refresh.Location = new System.Drawing.Point(3, 168);
            button_refresh.Name = "button_refresh";
            button_refresh.Size = new System.Drawing.Size(75, 23);
            button_refresh.TabIndex = 35;
            button_refresh.Text = "Nạp lại";
            button_refresh.UseVisualStyleBackColor = true;
            button_refresh.Click += button_refresh_Click;
            // 
            // checkBox_Auto
            // 
            checkBox_Auto.AutoSize = true;
            checkBox_Auto.Checked = true;
            checkBox_Auto.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBox_Auto.Location = new System.Drawing.Point(217, 173);
            checkBox_Auto.Name = "checkBox_Auto";
            checkBox_Auto.Size = new System.Drawing.Size(56, 17);
            checkBox_Auto.TabIndex = 34;
            checkBox_Auto.Text = "AUTO";
            checkBox_Auto.UseVisualStyleBackColor = true;
            // 
            // txt_password
            // 
            txt_password.Location = new System.Drawing.Point(87, 84);
            txt_password.Name = "txt_password";
            txt_password.Size = new System.Drawing.Size(181, 20);
            txt_password.TabIndex = 33;
            // 
            // txt_user
            // 
            txt_user.Location = new System.Drawing.Point(87, 58);
            txt_user.Name = "txt_user";
            txt_user.Size = new System.Drawing.Size(181, 20);
            txt_user.TabIndex = 33;
            // 
            // pictureBox1
            // 
            pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox1.Location = new System.Drawing.Point(3, 110);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(121, 53);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 29;
            pictureBox1.TabStop = false;
            // 
            // btn_dang_nhap
            // 
            btn_dang_nhap.Location = new System.Drawing.Point(130, 169);
            btn_dang_nhap.Name = "btn_dang_nhap";
            btn_dang_nhap.Size = new System.Drawing.Size(79, 23);
            btn_dang_nhap.TabIndex = 32;
            btn_dang_nhap.Text = "ĐĂNG NHẬP";
            btn_dang_nhap.UseVisualStyleBackColor = true;
            btn_dang_nhap.Click += btn_dang_nhap_Click;
            // 
            // txt_capcha_base64
            // 
            txt_capcha_base64.Location = new System.Drawing.Point(58, 171);
            txt_capcha_base64.Name = "txt_capcha_base64";
            txt_capcha_base64.Size = new System.Drawing.Size(66, 20);
            txt_capcha_base64.TabIndex = 30;
            txt_capcha_base64.Visible = false;
            txt_capcha_base64.TextChanged += txt_capcha_base64_TextChanged;
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(29, 87);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(52, 13);
            label35.TabIndex = 28;
            label35.Text = "Mật khẩu";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(6, 61);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(81, 13);
            label15.TabIndex = 28;
            label15.Text = "Tên đăng nhập";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Location = new System.Drawing.Point(75, 11);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(134, 13);
            label51.TabIndex = 28;
            label51.Text = "Chọn tài khoản đăng nhập";
            // 
            // cbo_ds_cskcb
            // 
            cbo_ds_cskcb.FormattingEnabled = true;
            cbo_ds_cskcb.Location = new System.Drawing.Point(3, 31);
            cbo_ds_cskcb.Name = "cbo_ds_cskcb";
            cbo_ds_cskcb.Size = new System.Drawing.Size(265, 21);
            cbo_ds_cskcb.TabIndex = 27;
            cbo_ds_cskcb.SelectedIndexChanged += cbo_ds_cskcb_SelectedIndexChanged;
            cbo_ds_cskcb.TextChanged += cbo_ds_cskcb_TextChanged;
            // 
            // btn_hide_captcha
            // 
            btn_hide_captcha.BackColor = System.Drawing.Color.Red;
            btn_hide_captcha.ForeColor = System.Drawing.SystemColors.Control;
            btn_hide_captcha.Location = new System.Drawing.Point(250, 7);
            btn_hide_captcha.Name = "btn_hide_captcha";
            btn_hide_captcha.Size = new System.Drawing.Size(20, 20);
            btn_hide_captcha.TabIndex = 15;
            btn_hide_captcha.Text = "X";
            btn_hide_captcha.UseVisualStyleBackColor = false;
            btn_hide_captcha.Click += btn_hide_captcha_Click;
            // 
            // richTextBox_Captcha
            // 
            richTextBox_Captcha.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            richTextBox_Captcha.ForeColor = System.Drawing.Color.Blue;
            richTextBox_Captcha.Location = new System.Drawing.Point(130, 110);
            richTextBox_Captcha.Name = "richTextBox_Captcha";
            richTextBox_Captcha.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            richTextBox_Captcha.Size = new System.Drawing.Size(138, 53);
            richTextBox_Captcha.TabIndex = 10;
            richTextBox_Captcha.Text = "";
            richTextBox_Captcha.MouseClick += richTextBox_Captcha_MouseClick;
            richTextBox_Captcha.TextChanged += rich_captcha_TextChanged;
            // 
            // tabPage_Doi_chieu
            // 
            tabPage_Doi_chieu.Controls.Add(tableLayoutPanel1);
            tabPage_Doi_chieu.Location = new System.Drawing.Point(4, 22);
            tabPage_Doi_chieu.Name = "tabPage_Doi_chieu";
            tabPage_Doi_chieu.Padding = new System.Windows.Forms.Padding(3);
            tabPage_Doi_chieu.Size = new System.Drawing.Size(1332, 511);
            tabPage_Doi_chieu.TabIndex = 1;
            tabPage_Doi_chieu.Text = "Đối chiếu";
            tabPage_Doi_chieu.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel1.Controls.Add(groupBox2, 1, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(2, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 510F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1337, 510);
            tableLayoutPanel1.TabIndex = 8;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Controls.Add(lbl_kt_trung_noi);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(groupBox3);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(btn_xuat_excel_ds);
            groupBox1.Controls.Add(GridView_HIS);
            groupBox1.Controls.Add(Tong_BHTT);
            groupBox1.Controls.Add(Tong_BN);
            groupBox1.Controls.Add(Tong_BNTT);
            groupBox1.Controls.Add(tongtien);
            groupBox1.Location = new System.Drawing.Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(662, 504);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Danh sách bệnh nhân từ HIS";
            // 
            // lbl_kt_trung_noi
            // 
            lbl_kt_trung_noi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lbl_kt_trung_noi.AutoSize = true;
            lbl_kt_trung_noi.Location = new System.Drawing.Point(439, 483);
            lbl_kt_trung_noi.Name = "lbl_kt_trung_noi";
            lbl_kt_trung_noi.Size = new System.Drawing.Size(0, 13);
            lbl_kt_trung_noi.TabIndex = 7;
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(311, 464);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(84, 13);
            label7.TabIndex = 7;
            label7.Text = "Tổng tiền BNTT";
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(193, 464);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(84, 13);
            label6.TabIndex = 7;
            label6.Text = "Tổng tiền BHTT";
            // 
            // label5
            // 
            label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(72, 465);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(52, 13);
            label5.TabIndex = 7;
            label5.Text = "Tổng tiền";
            // 
            // groupBox3
            // 
            groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox3.Controls.Add(btn_xoa_dong);
            groupBox3.Controls.Add(btn_nap_3360);
            groupBox3.Controls.Add(chk_tinh_lai_tong_tien);
            groupBox3.Controls.Add(chk_co_bhtt);
            groupBox3.Controls.Add(btn_nap_his);
            groupBox3.Controls.Add(label1);
            groupBox3.Controls.Add(cbo_dang_dt);
            groupBox3.Controls.Add(khoa_tt);
            groupBox3.Controls.Add(ngay_tt_tu);
            groupBox3.Controls.Add(cbo_kieu_ngay);
            groupBox3.Controls.Add(ngay_tt_den);
            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(label9);
            groupBox3.Controls.Add(txt_file_3360_path);
            groupBox3.Location = new System.Drawing.Point(6, 9);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(650, 56);
            groupBox3.TabIndex = 8;
            groupBox3.TabStop = false;
            // 
            // btn_xoa_dong
            // 
            btn_xoa_dong.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btn_xoa_dong.Location = new System.Drawing.Point(593, 26);
            btn_xoa_dong.Name = "btn_xoa_dong";
            btn_xoa_dong.Size = new System.Drawing.Size(51, 23);
            btn_xoa_dong.TabIndex = 10;
            btn_xoa_dong.Text = "Xóa";
            btn_xoa_dong.UseVisualStyleBackColor = true;
            btn_xoa_dong.Click += btn_xoa_dong_Click;
            // 
            // btn_nap_3360
            // 
            btn_nap_3360.Location = new System.Drawing.Point(2, 26);
            btn_nap_3360.Name = "btn_nap_3360";
            btn_nap_3360.Size = new System.Drawing.Size(68, 23);
            btn_nap_3360.TabIndex = 9;
            btn_nap_3360.Text = "Nạp Excel";
            btn_nap_3360.UseVisualStyleBackColor = true;
            btn_nap_3360.Visible = false;
            btn_nap_3360.Click += btn_nap_3360_Click;
            // 
            // chk_tinh_lai_tong_tien
            // 
            chk_tinh_lai_tong_tien.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chk_tinh_lai_tong_tien.AutoSize = true;
            chk_tinh_lai_tong_tien.Location = new System.Drawing.Point(570, 31);
            chk_tinh_lai_tong_tien.Name = "chk_tinh_lai_tong_tien";
            chk_tinh_lai_tong_tien.Size = new System.Drawing.Size(15, 14);
            chk_tinh_lai_tong_tien.TabIndex = 7;
            chk_tinh_lai_tong_tien.UseVisualStyleBackColor = true;
            // 
            // chk_co_bhtt
            // 
            chk_co_bhtt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chk_co_bhtt.AutoSize = true;
            chk_co_bhtt.Location = new System.Drawing.Point(507, 10);
            chk_co_bhtt.Name = "chk_co_bhtt";
            chk_co_bhtt.Size = new System.Drawing.Size(71, 17);
            chk_co_bhtt.TabIndex = 7;
            chk_co_bhtt.Text = "BHTT #0";
            chk_co_bhtt.UseVisualStyleBackColor = true;
            // 
            // btn_nap_his
            // 
            btn_nap_his.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btn_nap_his.Location = new System.Drawing.Point(506, 26);
            btn_nap_his.Name = "btn_nap_his";
            btn_nap_his.Size = new System.Drawing.Size(83, 23);
            btn_nap_his.TabIndex = 5;
            btn_nap_his.Text = "Nạp DSBN       ";
            btn_nap_his.UseVisualStyleBackColor = true;
            btn_nap_his.Click += btn_nap_his_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(1, 12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(51, 13);
            label1.TabIndex = 3;
            label1.Text = "Dạng ĐT";
            // 
            // cbo_dang_dt
            // 
            cbo_dang_dt.FormattingEnabled = true;
            cbo_dang_dt.Items.AddRange(new object[] { "Tất cả", "Nội trú", "Ngoại trú" });
            cbo_dang_dt.Location = new System.Drawing.Point(3, 27);
            cbo_dang_dt.Name = "cbo_dang_dt";
            cbo_dang_dt.Size = new System.Drawing.Size(69, 21);
            cbo_dang_dt.TabIndex = 1;
            // 
            // khoa_tt
            // 
            khoa_tt.FormattingEnabled = true;
            khoa_tt.Location = new System.Drawing.Point(75, 27);
            khoa_tt.Name = "khoa_tt";
            khoa_tt.Size = new System.Drawing.Size(118, 21);
            khoa_tt.TabIndex = 1;
            // 
            // ngay_tt_tu
            // 
            ngay_tt_tu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ngay_tt_tu.CustomFormat = "dd/MM/yyyy";
            ngay_tt_tu.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            ngay_tt_tu.Location = new System.Drawing.Point(335, 28);
            ngay_tt_tu.Name = "ngay_tt_tu";
            ngay_tt_tu.Size = new System.Drawing.Size(80, 20);
            ngay_tt_tu.TabIndex = 4;
            // 
            // cbo_kieu_ngay
            // 
            cbo_kieu_ngay.FormattingEnabled = true;
            cbo_kieu_ngay.Items.AddRange(new object[] { "Ngày TTRV", "Ngày ĐKRV", "Ngày đăng ký", "Ra viện Ng.trú" });
            cbo_kieu_ngay.Location = new System.Drawing.Point(197, 27);
            cbo_kieu_ngay.Name = "cbo_kieu_ngay";
            cbo_kieu_ngay.Size = new System.Drawing.Size(94, 21);
            cbo_kieu_ngay.TabIndex = 1;
            // 
            // ngay_tt_den
            // 
            ngay_tt_den.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ngay_tt_den.CustomFormat = "dd/MM/yyyy";
            ngay_tt_den.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            ngay_tt_den.Location = new System.Drawing.Point(416, 28);
            ngay_tt_den.Name = "ngay_tt_den";
            ngay_tt_den.Size = new System.Drawing.Size(80, 20);
            ngay_tt_den.TabIndex = 4;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(74, 12);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(86, 13);
            label2.TabIndex = 3;
            label2.Text = "Khoa thanh toán";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(194, 12);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(75, 13);
            label3.TabIndex = 3;
            label3.Text = "Lấy theo dạng";
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(331, 12);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(46, 13);
            label8.TabIndex = 3;
            label8.Text = "Từ ngày";
            // 
            // label9
            // 
            label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(413, 12);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(53, 13);
            label9.TabIndex = 3;
            label9.Text = "Đến ngày";
            // 
            // txt_file_3360_path
            // 
            txt_file_3360_path.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txt_file_3360_path.Location = new System.Drawing.Point(71, 28);
            txt_file_3360_path.Name = "txt_file_3360_path";
            txt_file_3360_path.Size = new System.Drawing.Size(262, 20);
            txt_file_3360_path.TabIndex = 8;
            txt_file_3360_path.Visible = false;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 464);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(50, 13);
            label4.TabIndex = 7;
            label4.Text = "Tổng BN";
            // 
            // btn_xuat_excel_ds
            // 
            btn_xuat_excel_ds.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_xuat_excel_ds.Location = new System.Drawing.Point(581, 476);
            btn_xuat_excel_ds.MaximumSize = new System.Drawing.Size(75, 23);
            btn_xuat_excel_ds.MinimumSize = new System.Drawing.Size(75, 23);
            btn_xuat_excel_ds.Name = "btn_xuat_excel_ds";
            btn_xuat_excel_ds.Size = new System.Drawing.Size(75, 23);
            btn_xuat_excel_ds.TabIndex = 5;
            btn_xuat_excel_ds.Text = "Xuất Excel";
            btn_xuat_excel_ds.UseVisualStyleBackColor = true;
            btn_xuat_excel_ds.Visible = false;
            btn_xuat_excel_ds.Click += btn_xuat_excel_ds_Click;
            // 
            // GridView_HIS
            // 
            GridView_HIS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            GridView_HIS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            GridView_HIS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GridView_HIS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { stt_his, MA_BN, MA_THE, mabn, HO_TEN, NGAY_VAO, NGAY_RA, T_TONGCHI, T_BHTT, T_BNTT, ketqua, thongtin });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            GridView_HIS.DefaultCellStyle = dataGridViewCellStyle2;
            GridView_HIS.Location = new System.Drawing.Point(3, 71);
            GridView_HIS.Name = "GridView_HIS";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            GridView_HIS.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            GridView_HIS.RowHeadersWidth = 51;
            GridView_HIS.Size = new System.Drawing.Size(653, 390);
            GridView_HIS.TabIndex = 0;
            GridView_HIS.RowHeaderMouseClick += GridView_HIS_RowHeaderMouseClick;
            // 
            // stt_his
            // 
            stt_his.DataPropertyName = "stt";
            stt_his.HeaderText = "STT";
            stt_his.MinimumWidth = 30;
            stt_his.Name = "stt_his";
            stt_his.Width = 40;
            // 
            // MA_BN
            // 
            MA_BN.DataPropertyName = "MA_BN";
            MA_BN.HeaderText = "Mã KCB";
            MA_BN.MinimumWidth = 30;
            MA_BN.Name = "MA_BN";
            MA_BN.Width = 75;
            // 
            // MA_THE
            // 
            MA_THE.DataPropertyName = "MA_THE";
            MA_THE.HeaderText = "Số thẻ BHYT";
            MA_THE.MinimumWidth = 30;
            MA_THE.Name = "MA_THE";
            MA_THE.Width = 105;
            // 
            // mabn
            // 
            mabn.DataPropertyName = "mabn";
            mabn.HeaderText = "Mã BN";
            mabn.MinimumWidth = 30;
            mabn.Name = "mabn";
            mabn.Width = 75;
            // 
            // HO_TEN
            // 
            HO_TEN.DataPropertyName = "HO_TEN";
            HO_TEN.HeaderText = "Họ tên";
            HO_TEN.MinimumWidth = 30;
            HO_TEN.Name = "HO_TEN";
            HO_TEN.Width = 140;
            // 
            // NGAY_VAO
            // 
            NGAY_VAO.DataPropertyName = "NGAY_VAO";
            NGAY_VAO.HeaderText = "Ngày đăng ký";
            NGAY_VAO.MinimumWidth = 6;
            NGAY_VAO.Name = "NGAY_VAO";
            NGAY_VAO.Width = 125;
            // 
            // NGAY_RA
            // 
            NGAY_RA.DataPropertyName = "NGAY_RA";
            NGAY_RA.HeaderText = "Ngày thanh toán";
            NGAY_RA.MinimumWidth = 30;
            NGAY_RA.Name = "NGAY_RA";
            NGAY_RA.Width = 125;
            // 
            // T_TONGCHI
            // 
            T_TONGCHI.DataPropertyName = "T_TONGCHI";
            T_TONGCHI.HeaderText = "Tổng tiền";
            T_TONGCHI.MinimumWidth = 30;
            T_TONGCHI.Name = "T_TONGCHI";
            T_TONGCHI.Width = 75;
            // 
            // T_BHTT
            // 
            T_BHTT.DataPropertyName = "T_BHTT";
            T_BHTT.HeaderText = "Tiền BHTT";
            T_BHTT.MinimumWidth = 30;
            T_BHTT.Name = "T_BHTT";
            T_BHTT.Width = 75;
            // 
            // T_BNTT
            // 
            T_BNTT.DataPropertyName = "T_BNTT";
            T_BNTT.HeaderText = "Tiền BNTT";
            T_BNTT.MinimumWidth = 30;
            T_BNTT.Name = "T_BNTT";
            T_BNTT.Width = 75;
            // 
            // ketqua
            // 
            ketqua.DataPropertyName = "ketqua";
            ketqua.HeaderText = "Kết quả";
            ketqua.MinimumWidth = 6;
            ketqua.Name = "ketqua";
            ketqua.Visible = false;
            ketqua.Width = 125;
            // 
            // thongtin
            // 
            thongtin.HeaderText = "Thông tin";
            thongtin.MinimumWidth = 6;
            thongtin.Name = "thongtin";
            thongtin.Visible = false;
            thongtin.Width = 125;
            // 
            // Tong_BHTT
            // 
            Tong_BHTT.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            Tong_BHTT.Location = new System.Drawing.Point(195, 479);
            Tong_BHTT.Name = "Tong_BHTT";
            Tong_BHTT.Size = new System.Drawing.Size(112, 20);
            Tong_BHTT.TabIndex = 6;
            // 
            // Tong_BN
            // 
            Tong_BN.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            Tong_BN.Location = new System.Drawing.Point(6, 479);
            Tong_BN.Name = "Tong_BN";
            Tong_BN.Size = new System.Drawing.Size(61, 20);
            Tong_BN.TabIndex = 6;
            // 
            // Tong_BNTT
            // 
            Tong_BNTT.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            Tong_BNTT.Location = new System.Drawing.Point(313, 479);
            Tong_BNTT.Name = "Tong_BNTT";
            Tong_BNTT.Size = new System.Drawing.Size(109, 20);
            Tong_BNTT.TabIndex = 6;
            // 
            // tongtien
            // 
            tongtien.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            tongtien.Location = new System.Drawing.Point(75, 479);
            tongtien.Name = "tongtien";
            tongtien.Size = new System.Drawing.Size(112, 20);
            tongtien.TabIndex = 6;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox2.Controls.Add(btn_clear_gridview_web);
            groupBox2.Controls.Add(label13);
            groupBox2.Controls.Add(groupBox4);
            groupBox2.Controls.Add(label12);
            groupBox2.Controls.Add(GridView_Web);
            groupBox2.Controls.Add(txt_tong_tien_gd);
            groupBox2.Controls.Add(txt_tong_bntt_gd);
            groupBox2.Controls.Add(txt_tong_bn_gd);
            groupBox2.Controls.Add(txt_tong_bhtt_gd);
            groupBox2.Controls.Add(label11);
            groupBox2.Controls.Add(label10);
            groupBox2.Location = new System.Drawing.Point(671, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(663, 504);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Danh dách bệnh nhân từ cổng GĐBHYT ";
            // 
            // btn_clear_gridview_web
            // 
            btn_clear_gridview_web.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_clear_gridview_web.Location = new System.Drawing.Point(582, 476);
            btn_clear_gridview_web.Name = "btn_clear_gridview_web";
            btn_clear_gridview_web.Size = new System.Drawing.Size(75, 23);
            btn_clear_gridview_web.TabIndex = 8;
            btn_clear_gridview_web.Text = "Xóa dữ liệu";
            btn_clear_gridview_web.UseVisualStyleBackColor = true;
            btn_clear_gridview_web.Click += btn_clear_gridview_web_Click;
            // 
            // label13
            // 
            label13.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(311, 465);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(84, 13);
            label13.TabIndex = 7;
            label13.Text = "Tổng tiền BNTT";
            // 
            // groupBox4
            // 
            groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox4.Controls.Add(btn_copy);
            groupBox4.Controls.Add(lbl_kiem_tra_hs);
            groupBox4.Controls.Add(label14);
            groupBox4.Controls.Add(btn_loc);
            groupBox4.Controls.Add(Loai_kt);
            groupBox4.Location = new System.Drawing.Point(6, 9);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(651, 55);
            groupBox4.TabIndex = 1;
            groupBox4.TabStop = false;
            // 
            // btn_copy
            // 
            btn_copy.Location = new System.Drawing.Point(242, 26);
            btn_copy.Name = "btn_copy";
            btn_copy.Size = new System.Drawing.Size(75, 23);
            btn_copy.TabIndex = 11;
            btn_copy.Text = "Copy DSBN";
            btn_copy.UseVisualStyleBackColor = true;
            btn_copy.Click += btn_copy_Click;
            // 
            // lbl_kiem_tra_hs
            // 
            lbl_kiem_tra_hs.AutoSize = true;
            lbl_kiem_tra_hs.Location = new System.Drawing.Point(360, 31);
            lbl_kiem_tra_hs.Name = "lbl_kiem_tra_hs";
            lbl_kiem_tra_hs.Size = new System.Drawing.Size(129, 13);
            lbl_kiem_tra_hs.TabIndex = 10;
            lbl_kiem_tra_hs.Text = "Đang kiểm tra hồ sơ thứ ?";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(7, 12);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(93, 13);
            label14.TabIndex = 10;
            label14.Text = "Hình thức kiểm tra";
            // 
            // btn_loc
            // 
            btn_loc.Location = new System.Drawing.Point(154, 26);
            btn_loc.Name = "btn_loc";
            btn_loc.Size = new System.Drawing.Size(75, 23);
            btn_loc.TabIndex = 5;
            btn_loc.Text = "Thực hiện";
            btn_loc.UseVisualStyleBackColor = true;
            btn_loc.Click += btn_loc_Click;
            // 
            // Loai_kt
            // 
            Loai_kt.FormattingEnabled = true;
            Loai_kt.Items.AddRange(new object[] { "Xin mời chọn", "XML gửi thiếu", "XML lệch ngày vào", "Kiểm tra lệch tổng tiền", "Kiểm tra lệch tiền BHTT", "Kiểm tra lệch tiền BNTT", "XML gửi thừa", "Kiểm tra lệch mã bệnh", "HS gửi nhiều lần" });
            Loai_kt.Location = new System.Drawing.Point(10, 27);
            Loai_kt.Name = "Loai_kt";
            Loai_kt.Size = new System.Drawing.Size(138, 21);
            Loai_kt.TabIndex = 9;
            // 
            // label12
            // 
            label12.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(193, 465);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(84, 13);
            label12.TabIndex = 7;
            label12.Text = "Tổng tiền BHTT";
            // 
            // GridView_Web
            // 
            GridView_Web.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            GridView_Web.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            GridView_Web.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GridView_Web.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { stt_web, trangthaiky, mathe, mabenhnhan, hovaten, ngaysinh, gioi, ngayvao, ngayra1, chandoan1, kq_dieutri, tongchi1, benhnhantt, baohiemtt, sophieu1, ngayttoan, ngayguihso, ngaydenghi2, loaihso, ghichu });
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            GridView_Web.DefaultCellStyle = dataGridViewCellStyle5;
            GridView_Web.Location = new System.Drawing.Point(4, 71);
            GridView_Web.Name = "GridView_Web";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            GridView_Web.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            GridView_Web.RowHeadersWidth = 51;
            GridView_Web.Size = new System.Drawing.Size(653, 390);
            GridView_Web.TabIndex = 0;
            GridView_Web.RowHeaderMouseClick += GridView_Web_RowHeaderMouseClick;
            // 
            // stt_web
            // 
            stt_web.HeaderText = "STT";
            stt_web.MinimumWidth = 6;
            stt_web.Name = "stt_web";
            stt_web.Width = 35;
            // 
            // trangthaiky
            // 
            trangthaiky.HeaderText = "Trạng thái ký số";
            trangthaiky.Name = "trangthaiky";
            trangthaiky.Visible = false;
            // 
            // mathe
            // 
            mathe.DataPropertyName = "mathe";
            mathe.HeaderText = "Mã thẻ";
            mathe.MinimumWidth = 6;
            mathe.Name = "mathe";
            mathe.Width = 105;
            // 
            // mabenhnhan
            // 
            mabenhnhan.HeaderText = "Mã bệnh nhân";
            mabenhnhan.MinimumWidth = 6;
            mabenhnhan.Name = "mabenhnhan";
            mabenhnhan.Width = 75;
            // 
            // hovaten
            // 
            hovaten.DataPropertyName = "hovaten";
            hovaten.HeaderText = "Họ và tên";
            hovaten.MinimumWidth = 6;
            hovaten.Name = "hovaten";
            hovaten.Width = 140;
            // 
            // ngaysinh
            // 
            ngaysinh.HeaderText = "Ngày sinh";
            ngaysinh.MinimumWidth = 6;
            ngaysinh.Name = "ngaysinh";
            ngaysinh.Width = 70;
            // 
            // gioi
            // 
            gioi.HeaderText = "Giới";
            gioi.MinimumWidth = 6;
            gioi.Name = "gioi";
            gioi.Width = 35;
            // 
            // ngayvao
            // 
            ngayvao.DataPropertyName = "ngayvao";
            ngayvao.HeaderText = "Ngày vào";
            ngayvao.MinimumWidth = 6;
            ngayvao.Name = "ngayvao";
            ngayvao.Width = 125;
            // 
            // ngayra1
            // 
            ngayra1.HeaderText = "Ngày ra";
            ngayra1.MinimumWidth = 6;
            ngayra1.Name = "ngayra1";
            ngayra1.Width = 125;
            // 
            // chandoan1
            // 
            chandoan1.HeaderText = "Chẩn đoán";
            chandoan1.MinimumWidth = 6;
            chandoan1.Name = "chandoan1";
            chandoan1.Width = 125;
            // 
            // kq_dieutri
            // 
            kq_dieutri.HeaderText = "Kết quả ĐT";
            kq_dieutri.MinimumWidth = 6;
            kq_dieutri.Name = "kq_dieutri";
            kq_dieutri.Width = 125;
            // 
            // tongchi1
            // 
            tongchi1.HeaderText = "Tổng chi";
            tongchi1.MinimumWidth = 6;
            tongchi1.Name = "tongchi1";
            tongchi1.Width = 125;
            // 
            // benhnhantt
            // 
            benhnhantt.HeaderText = "Bệnh nhân TT";
            benhnhantt.MinimumWidth = 6;
            benhnhantt.Name = "benhnhantt";
            benhnhantt.Width = 125;
            // 
            // baohiemtt
            // 
            baohiemtt.HeaderText = "Bảo hiểm TT";
            baohiemtt.MinimumWidth = 6;
            baohiemtt.Name = "baohiemtt";
            baohiemtt.Width = 125;
            // 
            // sophieu1
            // 
            sophieu1.HeaderText = "Số phiếu";
            sophieu1.MinimumWidth = 6;
            sophieu1.Name = "sophieu1";
            sophieu1.Width = 125;
            // 
            // ngayttoan
            // 
            ngayttoan.HeaderText = "Ngày thanh toán";
            ngayttoan.MinimumWidth = 6;
            ngayttoan.Name = "ngayttoan";
            ngayttoan.Width = 125;
            // 
            // ngayguihso
            // 
            ngayguihso.HeaderText = "Ngày gửi HS";
            ngayguihso.MinimumWidth = 6;
            ngayguihso.Name = "ngayguihso";
            ngayguihso.Width = 125;
            // 
            // ngaydenghi2
            // 
            ngaydenghi2.HeaderText = "Ngày đề nghị";
            ngaydenghi2.MinimumWidth = 6;
            ngaydenghi2.Name = "ngaydenghi2";
            ngaydenghi2.Width = 125;
            // 
            // loaihso
            // 
            loaihso.HeaderText = "Loại hồ sơ";
            loaihso.MinimumWidth = 6;
            loaihso.Name = "loaihso";
            loaihso.Width = 125;
            // 
            // ghichu
            // 
            ghichu.DataPropertyName = "ghichu";
            ghichu.HeaderText = "Ghi chú";
            ghichu.MinimumWidth = 6;
            ghichu.Name = "ghichu";
            ghichu.Width = 125;
            // 
            // txt_tong_tien_gd
            // 
            txt_tong_tien_gd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            txt_tong_tien_gd.Location = new System.Drawing.Point(78, 480);
            txt_tong_tien_gd.Name = "txt_tong_tien_gd";
            txt_tong_tien_gd.Size = new System.Drawing.Size(112, 20);
            txt_tong_tien_gd.TabIndex = 6;
            // 
            // txt_tong_bntt_gd
            // 
            txt_tong_bntt_gd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            txt_tong_bntt_gd.Location = new System.Drawing.Point(313, 480);
            txt_tong_bntt_gd.Name = "txt_tong_bntt_gd";
            txt_tong_bntt_gd.Size = new System.Drawing.Size(109, 20);
            txt_tong_bntt_gd.TabIndex = 6;
            // 
            // txt_tong_bn_gd
            // 
            txt_tong_bn_gd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            txt_tong_bn_gd.Location = new System.Drawing.Point(12, 480);
            txt_tong_bn_gd.Name = "txt_tong_bn_gd";
            txt_tong_bn_gd.Size = new System.Drawing.Size(61, 20);
            txt_tong_bn_gd.TabIndex = 6;
            txt_tong_bn_gd.Text = "0";
            txt_tong_bn_gd.TextChanged += txt_tong_bn_gd_TextChanged;
            // 
            // txt_tong_bhtt_gd
            // 
            txt_tong_bhtt_gd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            txt_tong_bhtt_gd.Location = new System.Drawing.Point(195, 480);
            txt_tong_bhtt_gd.Name = "txt_tong_bhtt_gd";
            txt_tong_bhtt_gd.Size = new System.Drawing.Size(112, 20);
            txt_tong_bhtt_gd.TabIndex = 6;
            // 
            // label11
            // 
            label11.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(75, 466);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(52, 13);
            label11.TabIndex = 7;
            label11.Text = "Tổng tiền";
            // 
            // label10
            // 
            label10.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(9, 465);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(50, 13);
            label10.TabIndex = 7;
            label10.Text = "Tổng BN";
            // 
            // tabPage_Cau_hinh
            // 
            tabPage_Cau_hinh.Controls.Add(groupBox6);
            tabPage_Cau_hinh.Location = new System.Drawing.Point(4, 22);
            tabPage_Cau_hinh.Name = "tabPage_Cau_hinh";
            tabPage_Cau_hinh.Padding = new System.Windows.Forms.Padding(3);
            tabPage_Cau_hinh.Size = new System.Drawing.Size(1332, 511);
            tabPage_Cau_hinh.TabIndex = 2;
            tabPage_Cau_hinh.Text = "Cấu hình";
            tabPage_Cau_hinh.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            groupBox6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            groupBox6.Controls.Add(button_Serial_Key);
            groupBox6.Controls.Add(groupBox7);
            groupBox6.Controls.Add(groupBox_tt_dang_nhap);
            groupBox6.Controls.Add(label28);
            groupBox6.Controls.Add(txt_key);
            groupBox6.Controls.Add(txt_key_unlock);
            groupBox6.Controls.Add(lbl_so_ngay_con_lai);
            groupBox6.Controls.Add(label31);
            groupBox6.Controls.Add(lbl_ngay_het_han);
            groupBox6.Controls.Add(label30);
            groupBox6.Location = new System.Drawing.Point(150, 47);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(1031, 418);
            groupBox6.TabIndex = 20;
            groupBox6.TabStop = false;
            // 
            // button_Serial_Key
            // 
            button_Serial_Key.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            button_Serial_Key.ForeColor = System.Drawing.Color.Red;
            button_Serial_Key.Location = new System.Drawing.Point(54, 371);
            button_Serial_Key.Name = "button_Serial_Key";
            button_Serial_Key.Size = new System.Drawing.Size(87, 23);
            button_Serial_Key.TabIndex = 22;
            button_Serial_Key.Text = "Serial Key";
            button_Serial_Key.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(richTextBox1);
            groupBox7.Controls.Add(txt_code);
            groupBox7.Controls.Add(label24);
            groupBox7.Controls.Add(label26);
            groupBox7.Controls.Add(label25);
            groupBox7.Controls.Add(label18);
            groupBox7.Location = new System.Drawing.Point(27, 20);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(980, 139);
            groupBox7.TabIndex = 19;
            groupBox7.TabStop = false;
            groupBox7.Text = "THÔNG TIN TÁC GIẢ";
            // 
            // richTextBox1
            // 
            richTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            richTextBox1.Location = new System.Drawing.Point(852, 59);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new System.Drawing.Size(69, 26);
            richTextBox1.TabIndex = 21;
            richTextBox1.Text = "";
            richTextBox1.Visible = false;
            // 
            // txt_code
            // 
            txt_code.Anchor = System.Windows.Forms.AnchorStyles.Right;
            txt_code.Location = new System.Drawing.Point(18, 32);
            txt_code.Name = "txt_code";
            txt_code.Size = new System.Drawing.Size(132, 82);
            txt_code.TabIndex = 22;
            txt_code.Text = "";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label24.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            label24.Location = new System.Drawing.Point(200, 25);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(558, 24);
            label24.TabIndex = 0;
            label24.Text = "PHẦN MỀM KIỂM TRA CHI PHÍ BỆNH NHÂN HÀNG NGÀY";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label26.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            label26.Location = new System.Drawing.Point(338, 65);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(353, 20);
            label26.TabIndex = 18;
            label26.Text = "Trần Minh Đức - Cơ sở y tế Mẫu";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label25.ForeColor = System.Drawing.Color.Red;
            label25.Location = new System.Drawing.Point(272, 65);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(72, 20);
            label25.TabIndex = 18;
            label25.Text = "Tác giả:";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label18.ForeColor = System.Drawing.Color.Gray;
            label18.Location = new System.Drawing.Point(204, 94);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(555, 20);
            label18.TabIndex = 18;
            label18.Text = "Điện thoại liên hệ: 000.000.00.00 - Email: support@contact.example";
            // 
            // groupBox_tt_dang_nhap
            // 
            groupBox_tt_dang_nhap.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox_tt_dang_nhap.Controls.Add(chk_khop_3360);
            groupBox_tt_dang_nhap.Controls.Add(chk_doi_excel);
            groupBox_tt_dang_nhap.Controls.Add(chk_nap3360);
            groupBox_tt_dang_nhap.Controls.Add(label20);
            groupBox_tt_dang_nhap.Controls.Add(txt_url);
            groupBox_tt_dang_nhap.Controls.Add(label16);
            groupBox_tt_dang_nhap.Controls.Add(cbo_phien_ban_his);
            groupBox_tt_dang_nhap.Controls.Add(txt_token_telegram);
            groupBox_tt_dang_nhap.Controls.Add(btnUpdate);
            groupBox_tt_dang_nhap.Controls.Add(btn_con_web);
            groupBox_tt_dang_nhap.Controls.Add(btn_con_130);
            groupBox_tt_dang_nhap.Controls.Add(btn_con_his);
            groupBox_tt_dang_nhap.Controls.Add(txt_ma_cskcb);
            groupBox_tt_dang_nhap.Controls.Add(txt_id_telegram);
            groupBox_tt_dang_nhap.Controls.Add(txt_password_gdbh);
            groupBox_tt_dang_nhap.Controls.Add(txt_password_130);
            groupBox_tt_dang_nhap.Controls.Add(txt_password_his);
            groupBox_tt_dang_nhap.Controls.Add(txt_username_gdbh);
            groupBox_tt_dang_nhap.Controls.Add(txt_username_130);
            groupBox_tt_dang_nhap.Controls.Add(txt_username_his);
            groupBox_tt_dang_nhap.Controls.Add(txt_server_130);
            groupBox_tt_dang_nhap.Controls.Add(txt_server_his);
            groupBox_tt_dang_nhap.Controls.Add(cbo_data_130);
            groupBox_tt_dang_nhap.Controls.Add(cbo_data_his);
            groupBox_tt_dang_nhap.Controls.Add(label46);
            groupBox_tt_dang_nhap.Controls.Add(label43);
            groupBox_tt_dang_nhap.Controls.Add(label22);
            groupBox_tt_dang_nhap.Controls.Add(lbl_dotnet_ver);
            groupBox_tt_dang_nhap.Controls.Add(label34);
            groupBox_tt_dang_nhap.Controls.Add(label19);
            groupBox_tt_dang_nhap.Controls.Add(label33);
            groupBox_tt_dang_nhap.Controls.Add(label29);
            groupBox_tt_dang_nhap.Controls.Add(label21);
            groupBox_tt_dang_nhap.Controls.Add(label44);
            groupBox_tt_dang_nhap.Controls.Add(label32);
            groupBox_tt_dang_nhap.Controls.Add(label23);
            groupBox_tt_dang_nhap.Controls.Add(label27);
            groupBox_tt_dang_nhap.Controls.Add(label17);
            groupBox_tt_dang_nhap.Location = new System.Drawing.Point(27, 171);
            groupBox_tt_dang_nhap.Name = "groupBox_tt_dang_nhap";
            groupBox_tt_dang_nhap.Size = new System.Drawing.Size(980, 184);
            groupBox_tt_dang_nhap.TabIndex = 18;
            groupBox_tt_dang_nhap.TabStop = false;
            groupBox_tt_dang_nhap.Text = "Thông tin đăng nhập";
            // 
            // chk_khop_3360
            // 
            chk_khop_3360.AutoSize = true;
            chk_khop_3360.Location = new System.Drawing.Point(98, 156);
            chk_khop_3360.Name = "chk_khop_3360";
            chk_khop_3360.Size = new System.Drawing.Size(78, 17);
            chk_khop_3360.TabIndex = 28;
            chk_khop_3360.Text = "Khớp 3360";
            chk_khop_3360.UseVisualStyleBackColor = true;
            // 
            // chk_doi_excel
            // 
            chk_doi_excel.AutoSize = true;
            chk_doi_excel.Location = new System.Drawing.Point(201, 156);
            chk_doi_excel.Name = "chk_doi_excel";
            chk_doi_excel.Size = new System.Drawing.Size(71, 17);
            chk_doi_excel.TabIndex = 25;
            chk_doi_excel.Text = "Đổi Excel";
            chk_doi_excel.UseVisualStyleBackColor = true;
            // 
            // chk_nap3360
            // 
            chk_nap3360.AutoSize = true;
            chk_nap3360.Location = new System.Drawing.Point(308, 156);
            chk_nap3360.Name = "chk_nap3360";
            chk_nap3360.Size = new System.Drawing.Size(73, 17);
            chk_nap3360.TabIndex = 25;
            chk_nap3360.Text = "Nạp 3360";
            chk_nap3360.UseVisualStyleBackColor = true;
            chk_nap3360.CheckedChanged += chk_nap3360_CheckedChanged;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(234, 89);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(63, 13);
            label20.TabIndex = 18;
            label20.Text = "URL GĐBH";
            // 
            // txt_url
            // 
            txt_url.Enabled = false;
            txt_url.Location = new System.Drawing.Point(299, 84);
            txt_url.Name = "txt_url";
            txt_url.Size = new System.Drawing.Size(121, 20);
            txt_url.TabIndex = 10;
            txt_url.Text = "https://gdbhyt.baohiemxahoi.gov.vn";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(22, 89);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(76, 13);
            label16.TabIndex = 18;
            label16.Text = "Phiên bản HIS";
            // 
            // cbo_phien_ban_his
            // 
            cbo_phien_ban_his.Enabled = false;
            cbo_phien_ban_his.FormattingEnabled = true;
            cbo_phien_ban_his.Items.AddRange(new object[] { "3.0", "6.0", "Khác" });
            cbo_phien_ban_his.Location = new System.Drawing.Point(98, 84);
            cbo_phien_ban_his.Name = "cbo_phien_ban_his";
            cbo_phien_ban_his.Size = new System.Drawing.Size(121, 21);
            cbo_phien_ban_his.TabIndex = 2;
            // 
            // txt_token_telegram
            // 
            txt_token_telegram.Location = new System.Drawing.Point(98, 121);
            txt_token_telegram.Name = "txt_token_telegram";
            txt_token_telegram.Size = new System.Drawing.Size(343, 20);
            txt_token_telegram.TabIndex = 22;
            // 
            // btn_con_web
            // 
            btn_con_web.Enabled = false;
            btn_con_web.Location = new System.Drawing.Point(880, 84);
            btn_con_web.Name = "btn_con_web";
            btn_con_web.Size = new System.Drawing.Size(75, 23);
            btn_con_web.TabIndex = 9;
            btn_con_web.Text = "Kết nối thử";
            btn_con_web.UseVisualStyleBackColor = true;
            // 
            // btn_con_130
            // 
            btn_con_130.Enabled = false;
            btn_con_130.Location = new System.Drawing.Point(880, 17);
            btn_con_130.Name = "btn_con_130";
            btn_con_130.Size = new System.Drawing.Size(75, 23);
            btn_con_130.TabIndex = 5;
            btn_con_130.Text = "Kết nối thử";
            btn_con_130.UseVisualStyleBackColor = true;
            // 
            // btn_con_his
            // 
            btn_con_his.Enabled = false;
            btn_con_his.Location = new System.Drawing.Point(880, 48);
            btn_con_his.Name = "btn_con_his";
            btn_con_his.Size = new System.Drawing.Size(75, 23);
            btn_con_his.TabIndex = 5;
            btn_con_his.Text = "Kết nối thử";
            btn_con_his.UseVisualStyleBackColor = true;
            // 
            // txt_ma_cskcb
            // 
            txt_ma_cskcb.Location = new System.Drawing.Point(729, 117);
            txt_ma_cskcb.Name = "txt_ma_cskcb";
            txt_ma_cskcb.Size = new System.Drawing.Size(121, 20);
            txt_ma_cskcb.TabIndex = 8;
            // 
            // txt_id_telegram
            // 
            txt_id_telegram.Location = new System.Drawing.Point(521, 117);
            txt_id_telegram.Name = "txt_id_telegram";
            txt_id_telegram.Size = new System.Drawing.Size(121, 20);
            txt_id_telegram.TabIndex = 8;
            // 
            // txt_password_gdbh
            // 
            txt_password_gdbh.Enabled = false;
            txt_password_gdbh.Location = new System.Drawing.Point(726, 82);
            txt_password_gdbh.Name = "txt_password_gdbh";
            txt_password_gdbh.PasswordChar = '*';
            txt_password_gdbh.Size = new System.Drawing.Size(121, 20);
            txt_password_gdbh.TabIndex = 8;
            // 
            // txt_password_130
            // 
            txt_password_130.Enabled = false;
            txt_password_130.Location = new System.Drawing.Point(507, 21);
            txt_password_130.Name = "txt_password_130";
            txt_password_130.PasswordChar = '*';
            txt_password_130.Size = new System.Drawing.Size(121, 20);
            txt_password_130.TabIndex = 4;
            // 
            // txt_password_his
            // 
            txt_password_his.Enabled = false;
            txt_password_his.Location = new System.Drawing.Point(507, 52);
            txt_password_his.Name = "txt_password_his";
            txt_password_his.PasswordChar = '*';
            txt_password_his.Size = new System.Drawing.Size(121, 20);
            txt_password_his.TabIndex = 4;
            // 
            // txt_username_gdbh
            // 
            txt_username_gdbh.Enabled = false;
            txt_username_gdbh.Location = new System.Drawing.Point(507, 84);
            txt_username_gdbh.Name = "txt_username_gdbh";
            txt_username_gdbh.Size = new System.Drawing.Size(121, 20);
            txt_username_gdbh.TabIndex = 7;
            // 
            // txt_username_130
            // 
            txt_username_130.Enabled = false;
            txt_username_130.Location = new System.Drawing.Point(299, 21);
            txt_username_130.Name = "txt_username_130";
            txt_username_130.Size = new System.Drawing.Size(121, 20);
            txt_username_130.TabIndex = 3;
            // 
            // txt_username_his
            // 
            txt_username_his.Enabled = false;
            txt_username_his.Location = new System.Drawing.Point(299, 52);
            txt_username_his.Name = "txt_username_his";
            txt_username_his.Size = new System.Drawing.Size(121, 20);
            txt_username_his.TabIndex = 3;
            // 
            // txt_server_130
            // 
            txt_server_130.Enabled = false;
            txt_server_130.Location = new System.Drawing.Point(98, 23);
            txt_server_130.Name = "txt_server_130";
            txt_server_130.Size = new System.Drawing.Size(121, 20);
            txt_server_130.TabIndex = 1;
            // 
            // txt_server_his
            // 
            txt_server_his.Enabled = false;
            txt_server_his.Location = new System.Drawing.Point(98, 54);
            txt_server_his.Name = "txt_server_his";
            txt_server_his.Size = new System.Drawing.Size(121, 20);
            txt_server_his.TabIndex = 1;
            // 
            // cbo_data_130
            // 
            cbo_data_130.Enabled = false;
            cbo_data_130.FormattingEnabled = true;
            cbo_data_130.Location = new System.Drawing.Point(726, 19);
            cbo_data_130.Name = "cbo_data_130";
            cbo_data_130.Size = new System.Drawing.Size(121, 21);
            cbo_data_130.TabIndex = 6;
            // 
            // cbo_data_his
            // 
            cbo_data_his.Enabled = false;
            cbo_data_his.FormattingEnabled = true;
            cbo_data_his.Location = new System.Drawing.Point(726, 50);
            cbo_data_his.Name = "cbo_data_his";
            cbo_data_his.Size = new System.Drawing.Size(121, 21);
            cbo_data_his.TabIndex = 6;
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Location = new System.Drawing.Point(666, 121);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(60, 13);
            label46.TabIndex = 18;
            label46.Text = "Mã CSKCB";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new System.Drawing.Point(456, 121);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(65, 13);
            label43.TabIndex = 18;
            label43.Text = "ID Telegram";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(670, 89);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(56, 13);
            label22.TabIndex = 18;
            label22.Text = "Password:";
            // 
            // lbl_dotnet_ver
            // 
            lbl_dotnet_ver.AutoSize = true;
            lbl_dotnet_ver.Location = new System.Drawing.Point(880, 121);
            lbl_dotnet_ver.Name = "lbl_dotnet_ver";
            lbl_dotnet_ver.Size = new System.Drawing.Size(39, 13);
            lbl_dotnet_ver.TabIndex = 18;
            lbl_dotnet_ver.Text = "Dotnet";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(453, 25);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(53, 13);
            label34.TabIndex = 18;
            label34.Text = "Password";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(453, 56);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(53, 13);
            label19.TabIndex = 18;
            label19.Text = "Password";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(243, 25);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(55, 13);
            label33.TabIndex = 18;
            label33.Text = "Username";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(244, 56);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(55, 13);
            label29.TabIndex = 18;
            label29.Text = "Username";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(447, 87);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(58, 13);
            label21.TabIndex = 18;
            label21.Text = "Username:";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new System.Drawing.Point(11, 124);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(85, 13);
            label44.TabIndex = 18;
            label44.Text = "Token Telegrem";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(658, 24);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(67, 13);
            label32.TabIndex = 18;
            label32.Text = "Dữ liệu 4750";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(665, 55);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(61, 13);
            label23.TabIndex = 18;
            label23.Text = "Dữ liệu HIS";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(24, 27);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(75, 13);
            label27.TabIndex = 18;
            label27.Text = "Máy chủ 4750";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(29, 58);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(69, 13);
            label17.TabIndex = 18;
            label17.Text = "Máy chủ HIS";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label28.Location = new System.Drawing.Point(251, 368);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(17, 24);
            label28.TabIndex = 18;
            label28.Text = "-";
            // 
            // txt_key
            // 
            txt_key.Location = new System.Drawing.Point(147, 372);
            txt_key.Name = "txt_key";
            txt_key.Size = new System.Drawing.Size(98, 20);
            txt_key.TabIndex = 1;
            // 
            // txt_key_unlock
            // 
            txt_key_unlock.Location = new System.Drawing.Point(270, 372);
            txt_key_unlock.Name = "txt_key_unlock";
            txt_key_unlock.Size = new System.Drawing.Size(461, 20);
            txt_key_unlock.TabIndex = 1;
            // 
            // lbl_so_ngay_con_lai
            // 
            lbl_so_ngay_con_lai.AutoSize = true;
            lbl_so_ngay_con_lai.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl_so_ngay_con_lai.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            lbl_so_ngay_con_lai.Location = new System.Drawing.Point(944, 375);
            lbl_so_ngay_con_lai.Name = "lbl_so_ngay_con_lai";
            lbl_so_ngay_con_lai.Size = new System.Drawing.Size(45, 13);
            lbl_so_ngay_con_lai.TabIndex = 18;
            lbl_so_ngay_con_lai.Text = "? ngày";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label31.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            label31.Location = new System.Drawing.Point(919, 375);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(29, 13);
            label31.TabIndex = 18;
            label31.Text = "Còn";
            // 
            // lbl_ngay_het_han
            // 
            lbl_ngay_het_han.AutoSize = true;
            lbl_ngay_het_han.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl_ngay_het_han.ForeColor = System.Drawing.Color.Red;
            lbl_ngay_het_han.Location = new System.Drawing.Point(846, 375);
            lbl_ngay_het_han.Name = "lbl_ngay_het_han";
            lbl_ngay_het_han.Size = new System.Drawing.Size(75, 13);
            lbl_ngay_het_han.TabIndex = 18;
            lbl_ngay_het_han.Text = "01/01/2020";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label30.ForeColor = System.Drawing.Color.Red;
            label30.Location = new System.Drawing.Point(737, 374);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(111, 13);
            label30.TabIndex = 18;
            label30.Text = "Ngày hết hạn key:";
            // 
            // txt_url_add
            // 
            txt_url_add.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txt_url_add.Location = new System.Drawing.Point(1038, 543);
            txt_url_add.Name = "txt_url_add";
            txt_url_add.Size = new System.Drawing.Size(309, 20);
            txt_url_add.TabIndex = 12;
            txt_url_add.Text = "https://gdbhyt.baohiemxahoi.gov.vn";
            txt_url_add.TextChanged += txt_url_add_TextChanged;
            txt_url_add.KeyDown += txt_url_add_KeyDown;
            txt_url_add.KeyPress += txt_url_add_KeyPress;
            // 
            // chk_tu_dong_nap
            // 
            chk_tu_dong_nap.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chk_tu_dong_nap.AutoSize = true;
            chk_tu_dong_nap.Location = new System.Drawing.Point(61, 550);
            chk_tu_dong_nap.Name = "chk_tu_dong_nap";
            chk_tu_dong_nap.Size = new System.Drawing.Size(15, 14);
            chk_tu_dong_nap.TabIndex = 18;
            chk_tu_dong_nap.UseVisualStyleBackColor = true;
            chk_tu_dong_nap.CheckedChanged += chk_tu_dong_nap_CheckedChanged;
            // 
            // btn_nap_xml
            // 
            btn_nap_xml.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btn_nap_xml.Location = new System.Drawing.Point(4, 545);
            btn_nap_xml.Name = "btn_nap_xml";
            btn_nap_xml.Size = new System.Drawing.Size(75, 23);
            btn_nap_xml.TabIndex = 17;
            btn_nap_xml.Text = "Nạp XML     ";
            btn_nap_xml.UseVisualStyleBackColor = true;
            btn_nap_xml.Click += btn_nap_xml_Click;
            // 
            // cbo_so_hs
            // 
            cbo_so_hs.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cbo_so_hs.FormattingEnabled = true;
            cbo_so_hs.Items.AddRange(new object[] { "20", "50", "100", "200", "300", "500" });
            cbo_so_hs.Location = new System.Drawing.Point(165, 546);
            cbo_so_hs.Name = "cbo_so_hs";
            cbo_so_hs.Size = new System.Drawing.Size(54, 21);
            cbo_so_hs.TabIndex = 16;
            cbo_so_hs.SelectedIndexChanged += cbo_so_hs_SelectedIndexChanged;
            // 
            // lbl_id
            // 
            lbl_id.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lbl_id.AutoSize = true;
            lbl_id.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl_id.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lbl_id.Location = new System.Drawing.Point(229, 549);
            lbl_id.Name = "lbl_id";
            lbl_id.Size = new System.Drawing.Size(23, 16);
            lbl_id.TabIndex = 15;
            lbl_id.Text = "ID";
            lbl_id.TextChanged += lbl_id_TextChanged;
            // 
            // btn_delete
            // 
            btn_delete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btn_delete.Location = new System.Drawing.Point(88, 545);
            btn_delete.Name = "btn_delete";
            btn_delete.Size = new System.Drawing.Size(66, 23);
            btn_delete.TabIndex = 14;
            btn_delete.Text = "Xóa XML";
            btn_delete.UseVisualStyleBackColor = true;
            btn_delete.Click += btn_delete_Click;
            // 
            // btn_check
            // 
            btn_check.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btn_check.Location = new System.Drawing.Point(635, 541);
            btn_check.MaximumSize = new System.Drawing.Size(75, 23);
            btn_check.MinimumSize = new System.Drawing.Size(75, 23);
            btn_check.Name = "btn_check";
            btn_check.Size = new System.Drawing.Size(75, 23);
            btn_check.TabIndex = 19;
            btn_check.Text = "Kiểm tra";
            btn_check.UseVisualStyleBackColor = true;
            btn_check.Click += btn_check_Click_1;
            // 
            // btnUpdate
            // 
            btnUpdate.Location = new System.Drawing.Point(883, 152);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new System.Drawing.Size(75, 23);
            btnUpdate.TabIndex = 9;
            btnUpdate.Text = "Cập nhật";
            btnUpdate.UseVisualStyleBackColor = true;
            btnUpdate.Click += btnUpdate_Click;
            // 
            // Main_Form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1348, 571);
            Controls.Add(btn_check);
            Controls.Add(chk_tu_dong_nap);
            Controls.Add(btn_nap_xml);
            Controls.Add(cbo_so_hs);
            Controls.Add(lbl_id);
            Controls.Add(btn_delete);
            Controls.Add(txt_url_add);
            Controls.Add(tabControl);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Main_Form";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "CỔNG GIÁM ĐỊNH BẢO HIỂM Y TẾ";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += Main_Form_Load;
            tabControl.ResumeLayout(false);
            tabPage_cong.ResumeLayout(false);
            panel_WEB.ResumeLayout(false);
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            groupBox_checkin.ResumeLayout(false);
            groupBox_checkin.PerformLayout();
            groupBox_captcha.ResumeLayout(false);
            groupBox_captcha.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            tabPage_Doi_chieu.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)GridView_HIS).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)GridView_Web).EndInit();
            tabPage_Cau_hinh.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox_tt_dang_nhap.ResumeLayout(false);
            groupBox_tt_dang_nhap.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
