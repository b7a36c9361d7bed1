/*
 * Moves billing and patient-record rows between DataGridViews, a SQL Server table and HTML pasted
 * into richTextBox1, and fills login fields in an embedded browser. chuan_3360 rebuilds the table
 * baocao_his from GridView_HIS rows and binds the grid to what was stored. Nap_xml_ra_table_bn
 * reads one page of HTML, takes the current and total page numbers from its pager summary, and
 * appends new rows to GridView_Web. The form fields trang_vua_nap and txt_tong_bn_gd carry state
 * from one page to the next. tongcp_cong and tongcp recompute the totals shown in text boxes from
 * the two grids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using System.Net.Http;
using System.Net.Http.Headers;
using HtmlAgilityPack;
using LoadConfig;
using Spire.Xls;
using System.Data.SqlClient;
using CefSharp;
using CefSharp.WinForms;


namespace Cong_GDBHYT
{
    public partial class Main_Form : Form
    {
        /// <summary>
        /// Drops and recreates baocao_his, then copies GridView_HIS rows into it with explicit stt
        /// values. It then reloads the table into GridView_HIS, so the grid afterwards shows
        /// database columns, not the original grid columns.
        /// </summary>
        public void chuan_3360()
        {
            string connectionString;
            SqlConnection cnn;
            // The connection string is assembled from the server, database, user and password text
            // boxes of the form.
            connectionString = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};", txt_server_130.Text, cbo_data_130.Text, txt_username_130.Text, txt_password_130.Text);
            cnn = new SqlConnection(connectionString);
            try
            {
                // Errors from DROP are swallowed, so a first run where baocao_his does not exist
                // still goes on to CREATE.
                try
                {
                    cnn.Open();
                    SqlCommand myCommand1 = new SqlCommand
                    (
                        "DROP TABLE baocao_his",
                        cnn
                    );
                    myCommand1.ExecuteReader();
                    cnn.Close();
                }
                catch { };

                try
                {
                    // Close comes before Open because a failed DROP can leave the connection open,
                    // and opening an open SqlConnection throws. If CREATE fails, for example
                    // because the table was not dropped, that error is also swallowed and the
                    // existing table receives the inserts.
                    cnn.Close();
                    cnn.Open();
                    String query_tao = @"CREATE TABLE [dbo].[baocao_his]([stt] [int] IDENTITY(1,1) NOT NULL, [makcb] [nvarchar](20) NOT NULL, [MA_THE] [nvarchar](50) NULL, [mabn] [nvarchar](20) NULL, [hoten] [nvarchar](50) NULL, [ngaydk] [datetime] NULL, [ngaytt] [datetime] NULL,[tongsautru] [nvarchar](30) NULL,[bhtt] [nvarchar](30) NULL,[bntt] [nvarchar](30) NULL )";
                    SqlCommand myCommand2 = new SqlCommand(query_tao, cnn);
                    myCommand2.ExecuteReader();
                    cnn.Close();
                }
                catch { };

                String insert_query = " INSERT INTO baocao_his (stt,mabn,makcb,MA_THE,hoten,ngaydk,ngaytt,tongsautru,bhtt,bntt) VALUES (@stt,@mabn,@makcb,@MA_THE,@hoten,@ngaydk,@ngaytt,@tongsautru,@bhtt,@bntt)";
                List<object[]> ds_insert = new List<object[]>();
                int rowcp = GridView_HIS.RowCount;
                // Stops at RowCount - 2 and so skips the grid's last row, which is the blank
                // new-entry row when adding rows is enabled. With RowCount 1 no row is read.
                for (int i = 0; i <= rowcp - 2; i++)
                {
                    string stt_his = GridView_HIS.Rows[i].Cells["stt_his"].Value.ToString();
                    string MA_THE = GridView_HIS.Rows[i].Cells["MA_THE"].Value.ToString();
                    string mabn = GridView_HIS.Rows[i].Cells["mabn"].Value.ToString().Replace(" ","");
                    string hoten = GridView_HIS.Rows[i].Cells["hoten"].Value.ToString();
                    string tongsautru = GridView_HIS.Rows[i].Cells["tongsautru"].Value.ToString();
                    string bhtt = GridView_HIS.Rows[i].Cells["bhtt"].Value.ToString();
                    string bnphainopthem = GridView_HIS.Rows[i].Cells["bnphainopthem"].Value.ToString();
                    // Dates must be exactly 12 digits in yyyyMMddHHmm form and are rewritten as
                    // yyyy-MM-dd HH:mm:ss text. A bad value throws to the outer catch before any
                    // insert runs, because inserting starts only after this loop.
                    string NGAY_VAO = DateTime.ParseExact(GridView_HIS.Rows[i].Cells["NGAY_VAO"].Value.ToString(), "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");
                    string NGAY_RA = DateTime.ParseExact(GridView_HIS.Rows[i].Cells["NGAY_RA"].Value.ToString(), "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");

                    // The array order must match ten_tham_so. mabn appears twice because it fills
                    // both @mabn and @makcb.
                    ds_insert.Add(new object[] { stt_his, mabn, mabn, MA_THE, hoten, NGAY_VAO, NGAY_RA, tongsautru, bhtt, bnphainopthem });
                }
                cnn.Open();
                // IDENTITY_INSERT lets stt take the grid's stt_his value instead of a generated
                // one. The setting belongs to the session, so every insert must run on this same
                // open connection. If an insert throws, the OFF statement is skipped.
                SqlCommand myCommand = new SqlCommand(" SET IDENTITY_INSERT baocao_his ON ", cnn);
                myCommand.ExecuteNonQuery();
                string[] ten_tham_so = { "@stt", "@mabn", "@makcb", "@MA_THE", "@hoten", "@ngaydk", "@ngaytt", "@tongsautru", "@bhtt", "@bntt" };
                foreach (object[] gia_tri in ds_insert)
                {
                    // A new command is built for each row so that parameters from the previous row
                    // do not pile up. AddWithValue sends every value as a string, and the server
                    // converts the date strings for the datetime columns.
                    myCommand = new SqlCommand(insert_query, cnn);
                    for (int j = 0; j < ten_tham_so.Length; j++)
                    {
                        myCommand.Parameters.AddWithValue(ten_tham_so[j], gia_tri[j]);
                    }
                    myCommand.ExecuteNonQuery();
                }
                myCommand = new SqlCommand(" SET IDENTITY_INSERT baocao_his OFF ", cnn);
                myCommand.ExecuteNonQuery();
                cnn.Close();

            }
            catch (Exception ex)
            {
                // After the message, execution still falls through to the reload below, so the
                // grid shows whatever rows made it into the table.
                MessageBox.Show("Hãy kiểm tra lại thông tin dữ liệu! \r\n" + ex.Message, "*LỖI GHI DỮ LIỆU*", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The reload sits outside any try, so a missing table or a failed connection here
            // throws to the caller.
            cnn.Close();
            cnn.Open();
            String sql;
            sql = "SELECT * FROM baocao_his";
            txt_code.Text = sql;
            SqlDataAdapter myAdapter = new SqlDataAdapter(sql, cnn);
            DataTable myTable = new DataTable();
            myAdapter.Fill(myTable);
            GridView_HIS.DataSource = myTable;
            cnn.Close();
            // More than one row means at least one data row besides the last row.
            if (GridView_HIS.RowCount > 1)
            {
                btn_loc.Enabled = true;
                btn_xuat_excel_ds.Visible = true;
            }
        }

        /// <summary>
        /// Escapes text for use inside a single-quoted JavaScript string. Backslashes are doubled
        /// first, because doing it last would turn the added \' into \\' and end the literal.
        /// Example: a'b becomes a\'b, and a line break becomes \n.
        /// </summary>
        private static string js_chuoi(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// Writes captcha, username, password and macskcb into page elements by id, then calls the
        /// page's login(). ExecuteScriptAsync returns without waiting, so the scripts are only
        /// queued in this order.
        /// </summary>
        public void Set_ACC()
        {
            // Without "BV" in the username, macskcb is written here as well as inside the try
            // below.
            if (txt_username_gdbh.Text.IndexOf("BV") == -1)
            {
                browser.ExecuteScriptAsync("document.getElementById('macskcb').value='" + js_chuoi(txt_ma_cskcb.Text) + "'");
            }
            try
            {
                // The captcha text is lower-cased before it is sent to the page.
                browser.ExecuteScriptAsync("document.getElementById('Captcha_TB_I').value='" + js_chuoi(richTextBox_Captcha.Text.ToLower()) + "'");
                browser.ExecuteScriptAsync("document.getElementById('username').value='" + js_chuoi(txt_user.Text) + "'");
                browser.ExecuteScriptAsync("document.getElementById('password').value='" + js_chuoi(txt_password.Text) + "'");
                browser.ExecuteScriptAsync("document.getElementById('macskcb').value='" + js_chuoi(txt_ma_cskcb.Text) + "'");
                browser.ExecuteScriptAsync("login();");
            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(ex.Message, "Lỗi Set_id L3", 2000);
            }

        }

        /// <summary>
        /// Fills cbo_ds_cskcb with the first '|'-separated field of each line in ds_acc.txt under
        /// Folder_Path. Items are appended without clearing, so a second call duplicates them. Any
        /// read error stops silently after the items added so far.
        /// </summary>
        public void get_tk()
        {
            cbo_ds_cskcb.Enabled = true;
            try
            {
                string path_ds_acc = Folder_Path + "\\ds_acc.txt";
                string[] dulieu_ds_acc = File.ReadAllLines(path_ds_acc);
                for (int i = 0; i <= dulieu_ds_acc.Length - 1; i++)
                {
                    string dong_acc = dulieu_ds_acc[i];
                    // A line with no '|' still yields a one-element array, so the whole line is
                    // added. An empty line adds an empty item.
                    string[] truong_acc = dong_acc.Split('|');
                    cbo_ds_cskcb.Items.Add(truong_acc[0]);
                }
            }
            catch { };
        }
        /// <summary>
        /// Sums GridView_Web amounts over every row except the last, and uses that row count as the
        /// patient count shown in txt_tong_bn_gd.
        /// </summary>
        public void tongcp_cong()
        {
            int rowcp = GridView_Web.Rows.Count;
            int tong_bn = rowcp-1;
            double tc = 0;
            double bh = 0;
            double bn = 0;
            for (int i = 0; i < rowcp-1; i++)
            {
                // tongchi1 and baohiemtt share one try, so a bad tongchi1 also skips that row's
                // baohiemtt. benhnhantt is parsed separately and still counts.
                try
                {
                    tc = tc + double.Parse(GridView_Web.Rows[i].Cells["tongchi1"].Value.ToString());
                    bh = bh + double.Parse(GridView_Web.Rows[i].Cells["baohiemtt"].Value.ToString());
                }
                catch { }

                try
                {
                    bn = bn + double.Parse(GridView_Web.Rows[i].Cells["benhnhantt"].Value.ToString());
                }
                catch { }
            }
            txt_tong_bn_gd.Text = tong_bn.ToString();
            // "#,##0.00" always shows two decimals with group separators from the current culture.
            // For example, 1234567.5 becomes 1,234,567.50 when ',' is the group separator.
            txt_tong_tien_gd.Text = String.Format("{0:#,##0.00}", tc);
            txt_tong_bhtt_gd.Text = String.Format("{0:#,##0.00}", bh);
            txt_tong_bntt_gd.Text = String.Format("{0:#,##0.00}", bn);
        }

        /// <summary>
        /// Handles one page of HTML from richTextBox1, using the gvDoiChieuHS79A layout when
        /// chk_khop_3360 is checked and the gvDanhSachHoSo layout otherwise. When the page number
        /// equals trang_vua_nap, it adds no rows and instead clicks btn_nap_xml and clears the
        /// text.
        /// </summary>
        public void Nap_xml_ra_table_bn()
        {
            if (chk_khop_3360.Checked)
            {
                try
                {
                    var doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(richTextBox1.Text);

                    // Text captured after "dxp-lead dxp-summary" is split two ways. For a capture
                    // ending in "Page 3 of 12 (240 items)", item1 splits on " of " and " (" so
                    // that item1[1] is "12", and item2 splits on "Page " and " of " so that
                    // item2[1] is "3". With no match, item1 has one element and the index throws
                    // into the outer catch.
                    String[] item1 = System.Text.RegularExpressions.Regex.Match(richTextBox1.Text, "dxp-lead dxp-summary(.*?)</b>").Groups[1].Value.Replace(" of ", "^").Replace(" (", "^").Split('^');
                    String[] item2 = System.Text.RegularExpressions.Regex.Match(richTextBox1.Text, "dxp-lead dxp-summary(.*?)</b>").Groups[1].Value.Replace("Page ", "^").Replace(" of ", "^").Split('^');

                    tong_so_trang = int.Parse(item1[1]);
                    trang_nap = int.Parse(item2[1]);
                    int lenh_nap = int.Parse(cbo_so_hs.Text);

                    // With automatic loading off, the total is forced to 1, so the progress bar
                    // counts a single page.
                    if (chk_tu_dong_nap.Checked == false)
                    {
                        tong_so_trang = 1;
                    }

                    groupBox10.Visible = true;
                    lbl_hs_xoa.Text = "Đang thực hiện nạp hồ sơ. Làm ơn đợi!";
                    progressBar1.Step = 1;
                    progressBar1.Maximum = tong_so_trang;
                    // On the last page the progress bar is reset and the panel hidden before this
                    // page's rows are added.
                    if (tong_so_trang == trang_nap)
                    {
                        progressBar1.Value = 0;
                        groupBox10.Visible = false;
                    }

                    // trang_vua_nap remembers the last page processed, so the same HTML processed
                    // twice adds nothing the second time.
                    if (trang_nap != trang_vua_nap)
                    {
                        trang_vua_nap = trang_nap;
                        progressBar1.PerformStep();
                        tabControl.SelectedIndex = 1;
                        AutoClosingMessageBox.Show("Thực hiện nạp XML cho trang " + trang_nap.ToString() + " của " + tong_so_trang.ToString() + " trang", "THÔNG BÁO", 1000);

                        try
                        {
                            foreach (var row in doc.DocumentNode.SelectNodes("//*[@id='gvDoiChieuHS79A_DXMainTable']//tr"))
                            {
                                var cells = row.SelectNodes("td");

                                if (cells != null)
                                {
                                    try
                                    {
                                        string stt = cells[0].InnerText;
                                        string mabn = cells[1].InnerText;
                                        string hoten = cells[2].InnerText.Replace("&nbsp;", "");
                                        string MA_THE = cells[3].InnerText;
                                        string NGAY_VAO = cells[4].InnerText;
                                        // Vietnamese SA/CH markers are swapped for AM/PM before
                                        // DateTime.Parse, which uses the current culture.
                                        string batdau = DateTime.Parse(cells[5].InnerText.Replace("SA", "AM").Replace("CH", "PM")).ToString("dd/MM/yyyy HH:mm");
                                        string ketthuc = DateTime.Parse(cells[6].InnerText.Replace("SA", "AM").Replace("CH", "PM")).ToString("dd/MM/yyyy HH:mm");
                                        // Turns 1.234,5 into 1234.5: commas become '*', dots are
                                        // removed, then '*' becomes '.'.
                                        string tongchi = cells[7].InnerText.Replace(",", "*").Replace(".", "").Replace("*", ".");
                                        string bhtt = cells[8].InnerText.Replace(",", "*").Replace(".", "").Replace("*", ".");
                                        string bntt = cells[9].InnerText.Replace(",", "*").Replace(".", "").Replace("*", ".");

                                        // Only rows whose stt is greater than the count already
                                        // loaded are added. With 50 loaded, a row with stt 48 is
                                        // skipped. Header rows with non-numeric stt throw and are
                                        // dropped by the catch.
                                        if (mabn != "" && (int.Parse(stt) > int.Parse(txt_tong_bn_gd.Text)))
                                        {
                                            GridView_Web.Rows.Add(stt, mabn, "", hoten, NGAY_VAO, MA_THE, batdau, ketthuc, tongchi, "", bhtt, bntt);
                                        }
                                    }
                                    catch { };
                                }
                            }
                        }
                        catch (Exception t)
                        {
                            MessageBox.Show(t.Message, "Lỗi E00021: Foreach");
                        }

                        // The new count becomes the threshold for the next page. This branch does
                        // not call tongcp_cong.
                        txt_tong_bn_gd.Text = (GridView_Web.RowCount - 1).ToString();

                    }
                    else
                    {
                        // Sleep blocks the UI thread for 200 ms before the button click.
                        Thread.Sleep(200);
                        btn_nap_xml.PerformClick();
                        richTextBox1.Text = "";
                    }

                }
                catch (Exception t)
                {
                    MessageBox.Show(t.Message, "Lỗi");

                }
            }

            else
            {
                try
                {
                    string htmlDoc = richTextBox1.Text;
                    var doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(htmlDoc);

                    Match ketqua = System.Text.RegularExpressions.Regex.Match(htmlDoc, "dxp-lead dxp-summary(.*?)</b>");
                    string tom_tat_trang = ketqua.Groups[1].Value;
                    string[] item1 = tom_tat_trang.Replace(" of ", "^").Replace(" (", "^").Split('^');
                    string[] item2 = tom_tat_trang.Replace("Page ", "^").Replace(" of ", "^").Split('^');

                    tong_so_trang = int.Parse(item1[1]);
                    trang_nap = int.Parse(item2[1]);

                    if (chk_tu_dong_nap.Checked == false) tong_so_trang = 1;

                    groupBox10.Visible = true;
                    lbl_hs_xoa.Text = "Đang thực hiện nạp hồ sơ. Làm ơn đợi!";
                    progressBar1.Step = 1;
                    progressBar1.Maximum = tong_so_trang;
                    if (tong_so_trang == trang_nap)
                    {
                        progressBar1.Value = 0;
                        groupBox10.Visible = false;
                    }

                    if (trang_nap != trang_vua_nap)
                    {
                        trang_vua_nap = trang_nap;
                        progressBar1.PerformStep();
                        tabControl.SelectedIndex = 1;
                        AutoClosingMessageBox.Show($"Thực hiện nạp XML cho trang {trang_nap} của {tong_so_trang} trang", "THÔNG BÁO", 1000);

                        // Rows are collected first and added in one batch later. minTime starts
                        // later than maxTime, so the first parsed time sets both. If no row is
                        // added, the pickers receive those starting values unchanged.
                        var rowsToAdd = new List<object[]>();
                        var minTime = DateTime.Parse("2030-01-01");
                        var maxTime = DateTime.Parse("2020-01-01");

                        var rows = doc.DocumentNode.SelectNodes("//*[@id='gvDanhSachHoSo_DXMainTable']//tr");

                        if (rows != null)
                        {
                            foreach (var row in rows)
                            {
                                var cells = row.SelectNodes("td");
                                // Rows with fewer than 22 cells, such as header or pager rows, are
                                // skipped. cells[20] is read for no row.
                                if (cells == null || cells.Count < 22) continue;

                                try
                                {
                                    // Cells 13 to 15 are amounts: commas become dots and &nbsp;
                                    // becomes "0", so a blank amount reads as zero. A blank cell
                                    // 19 becomes "Chưa đề nghị".
                                    string thutu = cells[1].InnerText;
                                    string mabn = cells[4].InnerText;
                                    string timeText = cells[10].InnerText;

                                    // Applies the same threshold on thutu as the other branch. A
                                    // parse failure on thutu or on the time in cell 10 drops only
                                    // that row.
                                    if (!string.IsNullOrEmpty(mabn) && int.Parse(thutu) > int.Parse(txt_tong_bn_gd.Text))
                                    {
                                        // Thời gian
                                        DateTime parsedTime = DateTime.Parse(timeText);
                                        if (minTime > parsedTime)
                                            minTime = parsedTime;
                                        if (maxTime < parsedTime)
                                            maxTime = parsedTime;

                                        // Chuẩn bị dòng mới
                                        rowsToAdd.Add(new object[]
                                        {
                    thutu,
                    mabn,
                    cells[5].InnerText,
                    cells[6].InnerText.Replace("&nbsp;", ""),
                    cells[7].InnerText,
                    cells[8].InnerText,
                    cells[9].InnerText,
                    timeText,
                    cells[11].InnerText.Replace("&nbsp;", ""),
                    cells[12].InnerText,
                    cells[13].InnerText.Replace(",", ".").Replace("&nbsp;", "0"),
                    cells[14].InnerText.Replace("&nbsp;", "0").Replace(",", "."),
                    cells[15].InnerText.Replace(",", ".").Replace("&nbsp;", "0"),
                    cells[16].InnerText.Replace("&nbsp;", ""),
                    cells[17].InnerText,
                    cells[18].InnerText,
                    cells[19].InnerText.Replace("&nbsp;", "Chưa đề nghị"),
                    cells[21].InnerText
                                        });
                                    }
                                }
                                catch { }
                            }
                        }

                        // Layout is suspended around the batch so the grid does not relayout after
                        // each added row.
                        GridView_Web.SuspendLayout();
                        foreach (var rowData in rowsToAdd)
                            GridView_Web.Rows.Add(rowData);
                        GridView_Web.ResumeLayout();

                        // Cập nhật thời gian
                        ngay_tt_tu.Value = minTime.Date;
                        // Only the date part of the earliest and latest times goes into the
                        // pickers.
                        ngay_tt_den.Value = maxTime.Date;

                        // Totals are recomputed from the whole grid after the new rows are added.
                        tongcp_cong();
                    }
                    else
                    {
                        btn_nap_xml.PerformClick();
                        richTextBox1.Text = "";
                    }



                }
                catch (Exception t)
                {
                    MessageBox.Show(t.Message, "Lỗi E0001");
                }


            }

        }


        /// <summary>
        /// Sums T_TONGCHI and T_BHTT over GridView_HIS rows except the last, and writes each row's
        /// T_BNTT as their difference rounded to two decimals with banker's rounding. For example,
        /// 10.125 becomes 10.12.
        /// </summary>
        public void tongcp()
        {
            int rowcp = GridView_HIS.RowCount;
            int tong_bn = rowcp - 1;
            double tc = 0;
            double bh = 0;
            for (int i = 0; i < rowcp - 1; i++)
            {
                try
                {
                    // One try covers the whole row. If T_BHTT fails to parse, T_TONGCHI has
                    // already been added to tc, and the later steps for that row are skipped.
                    tc = tc + double.Parse(GridView_HIS.Rows[i].Cells["T_TONGCHI"].Value.ToString());
                    bh = bh + double.Parse(GridView_HIS.Rows[i].Cells["T_BHTT"].Value.ToString());
                    double temp_bntt = double.Parse(GridView_HIS.Rows[i].Cells["T_TONGCHI"].Value.ToString()) - double.Parse(GridView_HIS.Rows[i].Cells["T_BHTT"].Value.ToString());
                    GridView_HIS.Rows[i].Cells["T_BNTT"].Value = Math.Round(temp_bntt, 2, MidpointRounding.ToEven);

                    // When chk_nap3360 is checked, both date cells are passed through
                    // chuyen_doi_ngay and overwritten in place, so each call converts them again.
                    if (chk_nap3360.Checked)
                    {
                        GridView_HIS.Rows[i].Cells["NGAY_VAO"].Value = chuyen_doi_ngay(GridView_HIS.Rows[i].Cells["NGAY_VAO"].Value.ToString());
                        GridView_HIS.Rows[i].Cells["NGAY_RA"].Value = chuyen_doi_ngay(GridView_HIS.Rows[i].Cells["NGAY_RA"].Value.ToString());
                    }
                }
                catch { }
            }
            // The patient total is derived as tc - bh rather than by summing T_BNTT. The format
            // string alone limits what is shown to two decimals.
            double m_bn = tc - bh;
            Math.Round(m_bn, 2);
            Tong_BN.Text = tong_bn.ToString();
            tongtien.Text = String.Format("{0:#,##0.00}", tc);
            Tong_BNTT.Text = String.Format("{0:#,##0.00}", m_bn);
            Tong_BHTT.Text = String.Format("{0:#,##0.00}", bh);
        }
    }
}
