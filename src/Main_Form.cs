/*
 * Runs a WinForms front end for the health insurance appraisal portal. The portal is shown in an
 * embedded Chromium browser, and SQL Server and spreadsheet data are loaded alongside it for
 * comparison. On load the form creates the browser, decodes config.sys into the configuration
 * database connection, then reads the CAUHINH table into the HIS connection fields, portal login
 * fields and key labels. After that, a counter of finished page loads drives the portal: the first
 * finished load enables the captcha box, the second opens the page chosen by loai_hs, and the
 * third runs the search and shows the delete and load controls. The two delete methods pull record
 * ids out of page HTML into a caret-separated string and send one delete per id from the UI
 * thread, so Tong_so_hs must already hold the row count.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using CefSharp;
using CefSharp.WinForms;
using System.Timers;
using System.Text.RegularExpressions;
using System.Data;
using System.Resources;
using System.Net.NetworkInformation;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Drawing.Imaging;
using System.Text;
using System.Data.OleDb;
using Spire.Xls;
using CefSharp.Example.Handlers;
using LoadConfig;
using System.Threading;

namespace Cong_GDBHYT
{
    public partial class Main_Form : Form
    {
        /// <summary>
        /// Chooses where the second finished page load navigates; it is compared against four fixed
        /// labels, and any other value leaves the browser on its current page.
        /// </summary>
        private string loai_hs = "";
        /// <summary>
        /// Taken from the running assembly's location rather than the working directory, so
        /// config.sys is read from beside the executable however the program is started.
        /// </summary>
        string Folder_Path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        public Main_Form()
        {
            InitializeComponent();

            // A second 200x200 browser on about:blank, positioned at the form's top-left corner;
            // SendToBack places it beneath the form's other controls.
            browser2 = new ChromiumWebBrowser("about:blank")
            {
                Width = 200,
                Height = 200,
                Dock = DockStyle.None,
                Location = new Point(10, 10),
            };
            this.Controls.Add(browser2);
            browser2.SendToBack();
        }

        /// <summary>
        /// Attaches hover text to three checkboxes through a ToolTip created on each call.
        /// </summary>
        public void chu_thich()
        {
            /* TOOLTIP */
            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(chk_tu_dong_nap, "Tự động nạp tất cả các trang");
            ToolTip1.SetToolTip(chk_tinh_lai_tong_tien, "chk_tinh_lai_tong_tien Tính lại tổng tiền");
            ToolTip1.SetToolTip(chk_nap3360, "Nạp thông tin BN từ file 3360");
        }

        /// <summary>
        /// Fills the four configuration-database fields from config.sys and builds
        /// connectionString_130 from them; load_setting needs that string, so this must run before
        /// it.
        /// </summary>
        public void set_config()
        {
            LoadConfig.Load_Config load_config = new LoadConfig.Load_Config();
            lbl_dotnet_ver.Text = load_config.Dotnet();

            try
            {
                var file_link = Folder_Path + @"\config.sys";
                string[] lineOfContents = File.ReadAllLines(file_link);
                // The lines are positional: 0 server, 1 user name, 2 password, 3 database, each
                // decoded by unlock_config. Lines after the fourth are ignored, and a shorter file
                // leaves the remaining boxes unchanged.
                for (int i = 0; i < lineOfContents.Length; i++)
                {
                    if (i == 0) { txt_server_130.Text = load_config.unlock_config(lineOfContents[i]); }
                    if (i == 1) { txt_username_130.Text = load_config.unlock_config(lineOfContents[i]); }
                    if (i == 2) { txt_password_130.Text = load_config.unlock_config(lineOfContents[i]); }
                    if (i == 3) { cbo_data_130.Text = load_config.unlock_config(lineOfContents[i]); }
                    
                }

                // Built from the text boxes rather than the file, so values already in the boxes
                // are used for any line the file lacks.
                connectionString_130 = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};",
                    txt_server_130.Text,
                    cbo_data_130.Text,
                    txt_username_130.Text,
                    txt_password_130.Text
                    );

            }
            catch (Exception eTest)
            {
                // If reading or decoding fails before the string is built, the message shows
                // whatever connectionString_130 held, which is empty on the first run.
                MessageBox.Show("connectionString=" + connectionString_130+"\r\n"+ eTest.Message, "Mã lỗi E40613055");
            }


        }

        /// <summary>
        /// Reads every row of CAUHINH over connectionString_130 and routes each value by its
        /// ten_cau_hinh name into a field; names matching none of the checks are skipped. If two
        /// rows share a name, the later row's value wins.
        /// </summary>
        public void load_setting()
        {

            try
            {
                string sql = "SELECT * FROM CAUHINH";
                SqlConnection conn = new SqlConnection(connectionString_130);

                SqlCommand command = new SqlCommand(sql, conn);
                conn.Open();
                SqlDataAdapter adapter = new SqlDataAdapter(command);
                DataTable dt = new DataTable();
                adapter.Fill(dt);

                foreach (DataRow dr in dt.Rows)
                {
                    string ten_cau_hinh = "";
                    string cau_hinh = "";
                    string vitri = "";
                    // Each row has its own handler, so a row that fails to parse shows E4061302
                    // and the loop goes on with the next row.
                    try
                    {
                        ten_cau_hinh = dr["ten_cau_hinh"].ToString();
                        cau_hinh = dr["cau_hinh"].ToString();
                        vitri = dr["vitri"].ToString();
                        if (ten_cau_hinh == "SERVER_HIS") { txt_server_his.Text = cau_hinh; }
                        if (ten_cau_hinh == "USERNAME_HIS") { txt_username_his.Text = cau_hinh; }
                        if (ten_cau_hinh == "PASSWORD_HIS") { txt_password_his.Text = cau_hinh; }
                        if (ten_cau_hinh == "DATA_HIS") { cbo_data_his.Text = cau_hinh; }
                        if (ten_cau_hinh == "phien_ban_HIS")
                        {
                            cbo_phien_ban_his.Text = cau_hinh;
                            // Any version other than "3.0" or "6.0" ticks chk_nap3360; for example
                            // "5.0" ticks it, while "3.0" leaves it as it was rather than clearing
                            // it.
                            if(cbo_phien_ban_his.Text!="3.0" && cbo_phien_ban_his.Text != "6.0")
                            {
                                chk_nap3360.Checked = true;
                            }
                        }
                        if (ten_cau_hinh == "ten_dang_nhap_cong") {
                            txt_username_gdbh.Text = cau_hinh;
                            // Key derivation: strip "_BV", parse as a number, turn it back into
                            // text, take its UTF-8 bytes as Base64, then prefix "Rxml". Example:
                            // "12345_BV" becomes "12345", whose Base64 is "MTIzNDU=", giving
                            // "RxmlMTIzNDU=". Leading zeros disappear in the round trip
                            // ("00123_BV" gives the Base64 of "123"), and text that is not numeric
                            // throws and lands in the row handler.
                            txt_key.Text = "Rxml" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Double.Parse(txt_username_gdbh.Text.Replace("_BV", "")).ToString()));
                        }
                        if (ten_cau_hinh == "mat_khau_dang_nhap_cong") { txt_password_gdbh.Text = cau_hinh; }
                        if (ten_cau_hinh == "ma_mo_khoa_phan_mem") {
                            txt_key_unlock.Text = cau_hinh;
                            // Drops the first character, Base64-decodes the rest, removes the
                            // txt_key text and "Read_XML" from the result, and Base64-decodes what
                            // remains into the expiry label. This relies on txt_key already being
                            // set. If txt_key is empty here, string.Replace with an empty search
                            // string throws ArgumentException, which the row handler reports.
                            var ma_thanh_toan = Encoding.UTF8.GetString(Convert.FromBase64String(txt_key_unlock.Text.Substring(1))).Replace(txt_key.Text, "").Replace("Read_XML","");
                            lbl_ngay_het_han.Text = Encoding.UTF8.GetString(Convert.FromBase64String(ma_thanh_toan));
                        }
                        
                    }
                    catch (Exception eTest)
                    {
                        MessageBox.Show(eTest.Message, "Mã lỗi E4061302");
                    }
                }
                conn.Close();

                // Built only after every row is read, from whatever the HIS boxes hold by then; if
                // the query itself fails, the outer catch is reached and this string keeps its
                // previous value.
                connectionString_HIS = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};",
                    txt_server_his.Text,
                    cbo_data_his.Text,
                    txt_username_his.Text,
                    txt_password_his.Text
                    );
            }
            catch (Exception eTest)
            {
                MessageBox.Show("connectionString=" + connectionString_130 + "\r\n" + eTest.Message, "Mã lỗi E40613015");
            }
            // Outside the try, so the captcha box is enabled whether or not the settings loaded.
            groupBox_captcha.Enabled = true;
        }

        /// <summary>
        /// Order matters here. The browser is started from txt_url_add before any configuration is
        /// read; set_config must precede load_setting; and setting cbo_so_hs.SelectedIndex to 0
        /// requires the combo box to have at least one item.
        /// </summary>
        private void Main_Form_Load(object sender, EventArgs e)
        {
            this.Text = "Cổng giám định bảo hiểm y tế";
            get_tk();
            
            InitBrowser(txt_url_add.Text);
           
            cbo_so_hs.SelectedIndex = 0;
            chu_thich();
            set_config();
            load_setting();
            groupBox_captcha.Visible = true;
            txt_capcha_base64.Text = get_captcha_base64();

        }

        
        /// <summary>
        /// Places a browser filling panel_WEB and wires the address, loading-state and download
        /// handlers. On failure the error text is shown and also put on the clipboard.
        /// </summary>
        public void InitBrowser(string url)
        {
            try
            {
                browser = new ChromiumWebBrowser(url);
                panel_WEB.Controls.Add(browser);
                browser.Dock = DockStyle.Fill;
                browser.Load(url);
                browser.LoadingStateChanged += BrowserLoadingStateChanged;
                browser.AddressChanged += Browser_AddressChanged;
                browser.DownloadHandler = new DownloadHandler();
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: " + "\r\n" + e.Message, "E4121301");
                Clipboard.SetText(e.Message);
            }
            
        }

        /// <summary>
        /// Counts finished page loads over the browser's lifetime and is never reset, so the steps
        /// tied to counts 1 to 3 happen once, and later loads, including those caused by deletions,
        /// do nothing.
        /// </summary>
        int url_id = 0;
        /// <summary>
        /// Control updates go through Invoke because CefSharp raises this event off the form's UI
        /// thread.
        /// </summary>
        private void Browser_AddressChanged(object sender, AddressChangedEventArgs e)
        {
            
            if (browser.Address == "https://gdbhyt.baohiemxahoi.gov.vn/")
            {
            }

            if (browser.Address == "https://gdbhyt.baohiemxahoi.gov.vn/DanhSachHSKCB/Index")
            {
                // Records the last list page reached: 1 for the claim list, 2 for the 7980 summary
                // page. Leaving these pages does not reset it, so it keeps the last one seen.
                address_code = 1;
            }
            if (browser.Address == "https://gdbhyt.baohiemxahoi.gov.vn/GUI7980/Index")
            {
                address_code = 2;
            }

            // The check-in page shows the check-in box. Any other address clears the five patient
            // fields and hides the box, so typed values are lost when the browser navigates away.
            if (browser.Address == "https://gdbhyt.baohiemxahoi.gov.vn/ThongTuyenLSKCB/Index")
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    groupBox_checkin.Visible = true;
                }));
                
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txt_makcb.Text = "";
                    txt_mabn.Text = "";
                    txt_so_the.Text = "";
                    txt_hoten.Text = "";
                    txt_namsinh.Text = "";
                    groupBox_checkin.Visible = false;
                }));

            }

          
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Mirrors the browser's current address into the address box.
                    txt_url_add.Text = browser.Address;
                }));
            }
            catch (Exception eTest)
            {
                MessageBox.Show("Lỗi: " + eTest.Message, "Có lỗi xảy ra");
            }

            if (address_code == 0)
            {
            }
        }

        /// <summary>
        /// Fires when loading starts and when it ends; only the end of a load (IsLoading false)
        /// advances url_id.
        /// </summary>
        private void BrowserLoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
            
            if (!e.IsLoading)
            {
                url_id++;
                // The first finished load is the start page, and it only enables the captcha
                // controls.
                if (url_id == 1)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        groupBox_captcha.Enabled = true;
                    }));
                }
                else if (url_id == 2)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                    }));
                    // On the second finished load, the version popup is clicked and then the page
                    // named by loai_hs is opened. ExecuteScriptAsync does not wait, so the click
                    // and the navigation are issued back to back.
                    browser.ExecuteScriptAsync("document.getElementById('popupInfoVersion_HCB-1').click()");
                    if (loai_hs == "HS thanh toán")
                    {
                        browser.Load("https://gdbhyt.baohiemxahoi.gov.vn/DanhSachHSKCB/Index");
                    }
                    if (loai_hs == "7980 tổng hợp")
                    {
                        browser.Load("https://gdbhyt.baohiemxahoi.gov.vn/GUI7980/Index");
                    }
                    if (loai_hs == "Trang chủ")
                    {
                        browser.Load("https://gdbhyt.baohiemxahoi.gov.vn/");
                    }
                    if (loai_hs == "Checkin")
                    {
                        browser.Load("https://gdbhyt.baohiemxahoi.gov.vn/ThongTuyenLSKCB/Index");
                    }
                }

                else if (url_id == 3)
                {
                    // On the third finished load, which is the page opened above, the search
                    // button is clicked to fill the list. The extra arguments are the script URL
                    // and start line that CefSharp reports for the script.
                    browser.ExecuteScriptAsync("document.getElementById('bt_TimKiem').click()", "about:blank", 1);
                    
                    this.Invoke(new MethodInvoker(() =>
                    {
                        btn_delete.Visible = true;
                        btn_nap_xml.Visible = true;
                        chk_tu_dong_nap.Visible = true;
                        cbo_so_hs.Visible = true;
                        // This pause runs inside Invoke, so it blocks the UI thread for 100 ms.
                        System.Threading.Thread.Sleep(100);
                    }));
                }
            }
        }

        
        /// <summary>
        /// Copies the main frame's current HTML into richTextBox1.
        /// </summary>
        async Task getSource_delete()
        {
            richTextBox1.Text = await browser.GetBrowser().MainFrame.GetSourceAsync();
        }

        /// <summary>
        /// Deletes the rows of the claim list: collects one id per row from the given HTML, then
        /// sends one delete call per id while advancing the progress bar. Tong_so_hs sets both the
        /// number of rows read and the progress maximum; with zero, nothing is sent.
        /// </summary>
        public void delete_xml1(string html_id)
        {
            progressBar1.Maximum = Tong_so_hs;
            progressBar1.Value = 0;
            progressBar1.Step = 1;
            lbl_hs_xoa.Text = "Đang thực hiện xóa hồ sơ. Làm ơn đợi!";
            groupBox10.Visible = true;
            
            var chuoi_id = "^";
            for (int i = 0; i <= Tong_so_hs-1; i++)
            {
                // Worked example: a row-i cell containing "Xoa(123)" becomes "...^Xoa(123)^...",
                // so rs_id[1] is "Xoa(123)". The next line turns that into "Xoa^123^", whose
                // element 1 is "123". The lazy (.*?) does not cross line breaks, and a row missing
                // from the HTML gives an empty match, so rs_id[1] is out of range and throws.
                var rs_id = Regex.Match(html_id, "gvDanhSachHoSo_tccell" + i + "_23(.*?)</div>").Groups[1].Value.Replace("Xoa", "^Xoa").Replace(")", ")^").Split('^');
                var rs_id2 = rs_id[1].Replace("(", "^").Replace(")", "^").Split('^');
                // chuoi_id starts with "^", so after Split index 0 is empty and the ids sit at 1
                // to Tong_so_hs; for example "^123^456^" splits to "", "123", "456", "".
                chuoi_id += rs_id2[1] + "^";
            }
            // This loop advances the progress bar, shows each id in lbl_id and sends that record's
            // own Xoa(id) call to the portal.
            for (int i = 1; i <= Tong_so_hs; i++)
            {
                progressBar1.PerformStep();
                if (i == 1)
                {
                    // Shown only on the first pass, as a notice that closes itself after 150 ms.
                    AutoClosingMessageBox.Show("Thực hiện xoá hồ sơ", "Thông báo", 150, MessageBoxButtons.OK, DialogResult.None);
                }
                var hs_id = chuoi_id.Split('^');
                lbl_id.Text = hs_id[i];
                // Calls the page's own Xoa function with the id as a literal without waiting for
                // it. The 100 ms sleep and DoEvents keep the form repainting between calls.
                browser.ExecuteScriptAsync("Xoa(" + hs_id[i] + ")");
                Thread.Sleep(100);
                Application.DoEvents();
                if (i == Tong_so_hs)
                {
                    Thread.Sleep(150);
                    progressBar1.Value = 0;
                    groupBox10.Visible = false;
                    AutoClosingMessageBox.Show("Đã thực hiện xóa xong " + i + " hồ sơ", "Thông báo", 1000, MessageBoxButtons.OK, DialogResult.None);
                    // After the last id, the progress box is hidden and the search is run again to
                    // refresh the list.
                    browser.ExecuteScriptAsync("document.getElementById('bt_TimKiem').click()", "about:blank", 1);

                }
            }
        }

        /// <summary>
        /// Shows the address, then fetches it with a new HttpClient. The request is separate from
        /// the browser and does not use its cookies or session.
        /// </summary>
        async Task GetContentFromUrl()
        {
            string url = txt_url_add.Text;

            MessageBox.Show(url, "Nội dung từ trang");
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    string content = await client.GetStringAsync(url);
                    MessageBox.Show(content, "Nội dung từ trang");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
            }
        }

        /// <summary>
        /// Same flow as delete_xml1 for the 7980 summary list. Ids come from cell 18 of each row,
        /// and each deletion is a page load of the DeleteHS address rather than a script call.
        /// </summary>
        public void delete_xml2(string html_id)
        {
            progressBar1.Maximum = Tong_so_hs;
            progressBar1.Value = 0;
            progressBar1.Step = 1;
            lbl_hs_xoa.Text = "Đang thực hiện xóa hồ sơ. Làm ơn đợi!";
            groupBox10.Visible = true;
            var chuoi_id = "^";
            for (int i = 0; i <= Tong_so_hs - 1; i++)
            {
                // Takes the text after the first "XOA", with quotes removed, as the id. For
                // example, captured text abcXOA789" becomes abc^789", then abc^789, which splits
                // so that element 1 is "789".
                var rs_id = Regex.Match(html_id, "gvDanhSachBHYT7980_tccell" + i + "_18(.*?) style").Groups[1].Value.Replace("XOA", "^").Replace("\"", "").Split('^');
                chuoi_id += rs_id[1] + "^";
            }
            
            for (int i = 1; i <= Tong_so_hs; i++)
            {
                progressBar1.PerformStep();
                Thread.Sleep(150);
                Application.DoEvents();
                var hs_id = chuoi_id.Split('^');
                // Each id is loaded straight into the browser as a DeleteHS request, and that load
                // is waited for before the next one starts.
                var tai_xoa = browser.LoadUrlAsync("https://gdbhyt.baohiemxahoi.gov.vn/GUI7980/DeleteHS?Id=" + hs_id[i]);
                // Keeps pumping window messages until the load task finishes, so CefSharp
                // callbacks that need the UI thread can run. Each of these loads also fires
                // loading-state events, but url_id is already past 3 by then, so they change
                // nothing.
                while (!tai_xoa.IsCompleted)
                {
                    Application.DoEvents();
                }
                if (i == Tong_so_hs)
                {
                    Thread.Sleep(150);
                    progressBar1.Value = 0;
                    groupBox10.Visible = false;
                    // After the last id, the 7980 list is reloaded, and the search click is issued
                    // without waiting for that reload.
                    browser.Load("https://gdbhyt.baohiemxahoi.gov.vn/GUI7980/Index");
                    AutoClosingMessageBox.Show("Đã thực hiện xóa xong " + i + " hồ sơ", "Thông báo", 2000, MessageBoxButtons.OK, DialogResult.None);
                    browser.ExecuteScriptAsync("document.getElementById('bt_TimKiem').click()", "about:blank", 1);
                }
            }
        }


        /// <summary>
        /// Loads the first worksheet of a chosen workbook through Spire.Xls and binds it straight
        /// to GridView_HIS.
        /// </summary>
        public void nap_3360()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Open file";
            // FilterIndex 1 selects the "All files" entry, so any file type can be picked.
            openFileDialog.Filter = "All files (*.*)|*.*|XML files (*.xml)|*.xml";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txt_file_3360_path.Text = openFileDialog.FileName;
            }
            // The path box is checked rather than the dialog result, so cancelling reloads
            // whatever file was picked before, if any.
            if (txt_file_3360_path.Text != "")
            {
                Workbook workbook = new Workbook();
                workbook.LoadFromFile(txt_file_3360_path.Text);

                Worksheet sheet = workbook.Worksheets[0];
                System.Data.DataTable dt = sheet.ExportDataTable();
                GridView_HIS.DataSource = dt;
            }
        }

        /// <summary>
        /// Reads the first sheet through OLE DB. ACE 12 is the default, and chk_doi_excel switches to
        /// Jet 4.0 for the older Excel 8.0 format. HDR=YES means the first row holds column names.
        /// </summary>
        public void nap_3360_1()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Open file";
            openFileDialog.Filter = "All files (*.*)|*.*|XML files (*.xml)|*.xml";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txt_file_3360_path.Text = openFileDialog.FileName;
            }
            // As in nap_3360, cancelling the dialog still loads the previously chosen path.
            if (txt_file_3360_path.Text != "")
            {
                try
                {
                    OleDbConnection myConnection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + txt_file_3360_path.Text + "';Extended Properties='Excel 12.0;HDR=YES;';");
                    if (chk_doi_excel.Checked)
                    {
                        myConnection = new OleDbConnection("provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + txt_file_3360_path.Text + "';Extended Properties=Excel 8.0;");
                    }

                    myConnection.Open();
                    DataTable worksheets;
                    // The schema table lists the workbook's tables as TABLE_NAME values;
                    // excelSheets[0] is its first row. An empty list throws here, and the catch
                    // below reports it.
                    worksheets = myConnection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);

                    String[] excelSheets = new String[worksheets.Rows.Count];
                    int i = 0;
                    foreach (DataRow dr in worksheets.Rows)
                    {
                        excelSheets[i] = dr["TABLE_NAME"].ToString();
                        i++;
                    }
                    String sheet1 = excelSheets[0]; //the first sheet name
                    // MA_BN is selected twice, the second time as mabn, so both grid columns of
                    // those names get values. Rows with an empty MA_THE are excluded and rows are
                    // sorted by stt. A missing column raises an error that the catch below shows.
                    OleDbDataAdapter myCommand = new OleDbDataAdapter("SELECT stt,MA_BN ,MA_THE ,MA_BN AS mabn,HO_TEN, NGAY_VAO, NGAY_RA,T_TONGCHI ,T_BHTT, T_BNTT FROM [" + sheet1 + "] WHERE MA_THE <>'' ORDER BY stt", myConnection);
                    DataSet ds = new DataSet();
                    myCommand.Fill(ds);
                    GridView_HIS.DataSource = ds.Tables[0];
                    myConnection.Close();

                     // Runs only after the data has loaded without error and the connection is
                     // closed.
                     chuan_3360();
             }
                catch (Exception eTest)
                {
                    System.Windows.Forms.MessageBox.Show("Hãy kiểm tra lại thông tin dữ liệu! \r\n" + eTest.Message, "*LỖI NHẬP DỮ LIỆU*", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                

            }
        }

        /// <summary>
        /// Number of records on the current list page; both delete methods use it as the loop bound
        /// and the progress maximum.
        /// </summary>
        private int Tong_so_hs = 0;
        private int tong_so_trang = 0;
        private int trang_nap = 0;
        private int trang_vua_nap = 0;

        /// <summary>
        /// Stays 0 until the claim list (1) or the 7980 page (2) has been reached.
        /// </summary>
        private int address_code = 0;

        private int daload = 0;

        /// <summary>
        /// Set by load_setting from the HIS fields read out of CAUHINH.
        /// </summary>
        string connectionString_HIS = "";
        /// <summary>
        /// Set by set_config from config.sys; load_setting queries CAUHINH through it.
        /// </summary>
        string connectionString_130 = "";

        private string nap_nhieu_trang = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The portal browser created in InitBrowser; it is null until Main_Form_Load has run, and
        /// every portal step goes through it.
        /// </summary>
        public ChromiumWebBrowser browser;
        public ChromiumWebBrowser browser2;
        private TabControl tabControl;
        private TabPage tabPage_cong;
        private Panel panel_WEB;
        private TabPage tabPage_Doi_chieu;
        private TabPage tabPage_Cau_hinh;
        private TextBox txt_url_add;
        private GroupBox groupBox_captcha;
        private Label label51;
        private ComboBox cbo_ds_cskcb;
        private Button btn_hide_captcha;
        private RichTextBox richTextBox_Captcha;
        private GroupBox groupBox10;
        private ProgressBar progressBar1;
        private Label lbl_hs_xoa;
        private Label label36;
        private GroupBox groupBox_checkin;
        private Button btn_groupBox_checkin_hide;
        private Button btn_checkin_bn;
        private Button btn_tim_bn;
        private TextBox txt_namsinh;
        private TextBox txt_mabn;
        private TextBox txt_hoten;
        private TextBox txt_so_the;
        private TextBox txt_makcb;
        private Label label40;
        private Label label39;
        private Label label38;
        private Label label41;
        private Label label37;
        private CheckBox chk_tu_dong_nap;
        private Button btn_nap_xml;
        private ComboBox cbo_so_hs;
        private Label lbl_id;
        private Button btn_delete;
        private GroupBox groupBox6;
        private Button button_Serial_Key;
        private GroupBox groupBox7;
        private Label label24;
        private Label label26;
        private Label label25;
        private Label label18;
        private GroupBox groupBox_tt_dang_nhap;
        private CheckBox chk_khop_3360;
        private CheckBox chk_doi_excel;
        private CheckBox chk_nap3360;
        private TextBox txt_token_telegram;
        private Button btn_con_web;
        private Button btn_con_his;
        private TextBox txt_ma_cskcb;
        private TextBox txt_id_telegram;
        private TextBox txt_password_gdbh;
        private TextBox txt_password_his;
        private TextBox txt_username_gdbh;
        private TextBox txt_username_his;
        private TextBox txt_url;
        private TextBox txt_server_his;
        private ComboBox cbo_data_his;
        private ComboBox cbo_phien_ban_his;
        private Label label46;
        private Label label43;
        private Label label22;
        private Label label19;
        private Label label29;
        private Label label21;
        private Label label44;
        private Label label23;
        private Label label20;
        private Label label17;
        private Label label16;
        private Label label28;
        private TextBox txt_key;
        private TextBox txt_key_unlock;
        private Label lbl_so_ngay_con_lai;
        private Label label31;
        private Label lbl_ngay_het_han;
        private Label label30;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private Label lbl_kt_trung_noi;
        private Label label7;
        private Label label6;
        private Label label5;
        private GroupBox groupBox3;
        private Button btn_nap_3360;
        private CheckBox chk_tinh_lai_tong_tien;
        private CheckBox chk_co_bhtt;
        private Button btn_nap_his;
        private Label label1;
        private ComboBox cbo_dang_dt;
        private ComboBox khoa_tt;
        private DateTimePicker ngay_tt_tu;
        private ComboBox cbo_kieu_ngay;
        private DateTimePicker ngay_tt_den;
        private Label label2;
        private Label label3;
        private Label label8;
        private Label label9;
        private TextBox txt_file_3360_path;
        private Label label4;
        private Button btn_xuat_excel_ds;
        private DataGridView GridView_HIS;
        private TextBox Tong_BHTT;
        private TextBox Tong_BN;
        private TextBox Tong_BNTT;
        private TextBox tongtien;
        private GroupBox groupBox2;
        private Button btn_clear_gridview_web;
        private Label label13;
        private GroupBox groupBox4;
        private Button btn_copy;
        private Label lbl_kiem_tra_hs;
        private Label label14;
        private Button btn_loc;
        private ComboBox Loai_kt;
        private Label label12;
        private DataGridView GridView_Web;
        private TextBox txt_tong_tien_gd;
        private TextBox txt_tong_bntt_gd;
        private TextBox txt_tong_bn_gd;
        private TextBox txt_tong_bhtt_gd;
        private Label label11;
        private Label label10;
        private RichTextBox richTextBox1;
        private Button btn_check;
        private RichTextBox txt_code;
        private Button btn_xoa_dong;
        private Label lbl_dotnet_ver;
        private Button btn_con_130;
        private TextBox txt_password_130;
        private TextBox txt_username_130;
        private TextBox txt_server_130;
        private ComboBox cbo_data_130;
        private Label label34;
        private Label label33;
        private Label label32;
        private Label label27;
        private DataGridViewTextBoxColumn stt_his;
        private DataGridViewTextBoxColumn MA_BN;
        private DataGridViewTextBoxColumn MA_THE;
        private DataGridViewTextBoxColumn mabn;
        private DataGridViewTextBoxColumn HO_TEN;
        private DataGridViewTextBoxColumn NGAY_VAO;
        private DataGridViewTextBoxColumn NGAY_RA;
        private DataGridViewTextBoxColumn T_TONGCHI;
        private DataGridViewTextBoxColumn T_BHTT;
        private DataGridViewTextBoxColumn T_BNTT;
        private DataGridViewTextBoxColumn ketqua;
        private DataGridViewTextBoxColumn thongtin;
        private TextBox txt_capcha_base64;
        private Button btn_dang_nhap;
        private TextBox txt_password;
        private TextBox txt_user;
        private Label label35;
        private Label label15;
        private PictureBox pictureBox1;
        private CheckBox checkBox_Auto;
        private Button button_refresh;
        private DataGridViewTextBoxColumn stt_web;
        private DataGridViewTextBoxColumn trangthaiky;
        private DataGridViewTextBoxColumn mathe;
        private DataGridViewTextBoxColumn mabenhnhan;
        private DataGridViewTextBoxColumn hovaten;
        private DataGridViewTextBoxColumn ngaysinh;
        private DataGridViewTextBoxColumn gioi;
        private DataGridViewTextBoxColumn ngayvao;
        private DataGridViewTextBoxColumn ngayra1;
        private DataGridViewTextBoxColumn chandoan1;
        private DataGridViewTextBoxColumn kq_dieutri;
        private DataGridViewTextBoxColumn tongchi1;
        private DataGridViewTextBoxColumn benhnhantt;
        private DataGridViewTextBoxColumn baohiemtt;
        private DataGridViewTextBoxColumn sophieu1;
        private DataGridViewTextBoxColumn ngayttoan;
        private DataGridViewTextBoxColumn ngayguihso;
        private DataGridViewTextBoxColumn ngaydenghi2;
        private DataGridViewTextBoxColumn loaihso;
        private DataGridViewTextBoxColumn ghichu;
        private Button btnUpdate;
    }
}
