/*
 * Reconciles patient records between GridView_HIS, which is filled from SQL Server queries, and
 * GridView_Web, the portal list loaded through the embedded CefSharp browser. The usual path runs
 * as follows. btn_nap_his_Click loads the HIS rows. Each change of txt_tong_bn_gd pages the portal
 * grid onward and can reload it, steered by the shared trang_vua_nap, tong_so_trang and
 * nap_nhieu_trang. btn_check_Click_1 compares the two sides' count and totals and, when they
 * agree, clicks the portal's submit buttons by script. btn_loc_Click filters the grids through
 * loc_bn and kiem_tra_dong, with tim_dong matching rows by patient code. The remaining handlers
 * delete portal records, export, look up a patient and store login settings in CAUHINH.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CefSharp.WinForms;
using CefSharp;
using System.Threading;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using System.Net;
using System.Data.SqlClient;
using Spire.Xls;

namespace Cong_GDBHYT
{
    public partial class Main_Form : Form
    {
        /// <summary>
        /// Deletion needs two confirmations: one before the page text is read and one that shows
        /// the capped count. address_code picks both the label and the delete routine.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            // The returned task is never awaited here; the first dialog and the one-second sleep
            // are the only pause before richTextBox1 is read.
            var task = getSource_delete();
            if (MessageBox.Show("Bạn có chắc chắn xóa hồ sơ XML không?", "THÔNG BÁO", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                System.Threading.Thread.Sleep(1000);
                // The pager summary is cut at "(" and " items", so index 1 holds the item count.
                // For example, summary text "… (57 items" becomes "…^57^", which splits into ["…",
                // "57", ""]. Text without "(" leaves fewer parts, and the index below throws into
                // the catch.
                string[] delete_source = Regex.Match(richTextBox1.Text, @"dxp-lead dxp-summary(.*?)</b>").Groups[1].Value.Replace(" items", "^").Replace("(", "^").Split('^');
                try
                {
                    // Both int.Parse calls throw FormatException on non-numeric text, and the
                    // catch reports it without deleting anything.
                    int delete_tong = int.Parse(delete_source[1]);
                    int delete_nhap = int.Parse(cbo_so_hs.Text);
                    // Together with the next test this sets Tong_so_hs to the smaller of the two
                    // counts. With 57 on the page and 100 entered it becomes 57; with 20 entered
                    // it stays 20.
                    if (delete_tong >= delete_nhap)
                    {
                        Tong_so_hs = delete_nhap;
                    };
                    if (delete_tong < delete_nhap)
                    {
                        Tong_so_hs = delete_tong;
                    };
                    string lb_del = " hồ sơ XML chi tiết";
                    if (address_code == 2)
                    {
                        lb_del = " hồ sơ tổng hợp 79-80";
                    }
                    if (MessageBox.Show("Cho phép tôi xóa " + Tong_so_hs.ToString() + lb_del + " nhé!", "THÔNG BÁO", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        lbl_id.Visible = true;
                        Thread.Sleep(500);
                        // An empty page text skips deletion silently, even after OK.
                        if (richTextBox1.Text != "")
                        {
                            // Only address_code values 1 and 2 lead to a delete call; any other
                            // value deletes nothing.
                            if (address_code == 1)
                            {
                                delete_xml1(richTextBox1.Text);
                            }
                            if (address_code == 2)
                            {
                                delete_xml2(richTextBox1.Text);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any parse or delete failure also hides groupBox10.
                    MessageBox.Show("Gặp lỗi khi xóa hồ sơ, lỗi: " + ex.Message, "THÔNG BÁO", MessageBoxButtons.OK);
                    groupBox10.Visible = false;
                }
            }
        }
        private void btn_nap_3360_Click(object sender, EventArgs e)
        {
            // The warning closes by itself after 3000 ms, then the load starts.
            AutoClosingMessageBox.Show("CÁC CỘT TIỀN TRONG FILE PHẢI LÀ ĐỊNH DẠNG TEXT", "THÔNG BÁO", 3000);
            nap_3360();
            // Runs after nap_3360 so that it works on the rows just loaded.
            tongcp();
        }
        /// <summary>
        /// Turns a 12-character yyyyMMddHHmm stamp into dd/MM/yyyy HH:mm. The first eight digits
        /// become day/month/year and the last four become hours:minutes. Empty text passes through
        /// unchanged.
        /// </summary>
        public static string chuyen_doi_ngay(string ngay)
        {
            try
            {
                if (ngay != "")
                {
                    ngay = DateTime.ParseExact(ngay, "yyyyMMddHHmm",
                               System.Globalization.CultureInfo.InvariantCulture).ToString("dd/MM/yyyy HH:mm");
                }
                return ngay;
            }
            catch (Exception)
            {
                // Text that does not fit the format is returned as given. Null also lands here,
                // because ParseExact throws ArgumentNullException.
                return ngay;
            }
        }
        /// <summary>
        /// When chk_nap3360 is unchecked, loading goes through nap_bn. When it is checked, the
        /// DS_3360 table is queried using the date range in ngay_tt_tu and ngay_tt_den.
        /// </summary>
        private void btn_nap_his_Click(object sender, EventArgs e)
        {
            if (chk_nap3360.Checked == false)
            {
                nap_bn();
            }
            if (chk_nap3360.Checked == true)
            {
                try
                {
                    // Built from the four _130 text boxes rather than from connectionString_130,
                    // so unsaved edits in those boxes take effect here.
                    string sqlconn = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};", txt_server_130.Text, cbo_data_130.Text, txt_username_130.Text, txt_password_130.Text);
                    SqlConnection conn_130 = new SqlConnection(sqlconn);
                    conn_130.Open();
                    // stuff inserts a space at position 9 and a colon at 12, turning yyyyMMddHHmm
                    // into yyyyMMdd HH:mm, which SQL Server converts to datetime. ma_bn is
                    // selected twice, as MA_BN and mabn, because kiem_tra_dong and tim_dong read
                    // both names. Both filter bounds come from ParseExact with dd/MM/yyyy, so
                    // other date text throws into the catch below.
                    String chuoi_sql = "SELECT stt,ma_bn MA_BN, ma_bn mabn, ma_the MA_THE,ho_ten HO_TEN, convert(datetime, stuff(stuff(ngay_vao, 9, 0, ' '), 12, 0, ':')) AS NGAY_VAO,"
                    + "convert(datetime, stuff(stuff(ngay_ra, 9, 0, ' '), 12, 0, ':')) NGAY_RA, NGAY_TTOAN, "
                    + "t_tongchi T_TONGCHI, t_bhtt T_BHTT,t_bntt T_BNTT, Gioi_tinh,NGAY_SINH,GT_THE_TU,GT_THE_DEN,MA_DKBD "
                    + "FROM DS_3360 WHERE CONVERT(float, ngay_vao) >= '" + DateTime.ParseExact(ngay_tt_tu.Text, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyyMMdd0000") + "' AND  CONVERT(float, ngay_ra) <= '" + DateTime.ParseExact(ngay_tt_den.Text, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyyMMdd2359") + "'";
                    // Shows the exact SQL text that is sent, for checking the date bounds.
                    txt_code.Text = chuoi_sql;
                    SqlDataAdapter da_cp = new SqlDataAdapter(chuoi_sql, conn_130);
                    DataTable dt_cp = new DataTable();
                    da_cp.Fill(dt_cp);
                    GridView_HIS.DataSource = dt_cp;
                    conn_130.Close();
                    // RowCount includes the trailing new row, which the loops in btn_copy_Click
                    // and loc_bn also skip, so a count above 1 means at least one record.
                    if (GridView_HIS.RowCount > 1)
                    {
                        btn_loc.Enabled = true;
                        btn_xuat_excel_ds.Visible = true;
                    }
                    tongcp();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Lỗi");
                }
            }
            // Runs in both modes, including after nap_bn and after a failed query.
            tongcp();
        }
        /// <summary>
        /// Resetting trang_vua_nap makes the automatic paging in txt_tong_bn_gd_TextChanged start
        /// from page zero.
        /// </summary>
        private void btn_clear_gridview_web_Click(object sender, EventArgs e)
        {
            trang_vua_nap = 0;
            // If this changes the text, txt_tong_bn_gd_TextChanged runs at once. It shows
            // btn_clear_gridview_web, which is hidden again below, and with tong_so_trang above 1
            // it also pages the portal grid.
            txt_tong_bn_gd.Text = "0";
            try
            {
                // Rows.Clear throws when GridView_Web is data-bound, and the catch then shows
                // "Lỗi".
                GridView_Web.Rows.Clear();
                btn_clear_gridview_web.Visible = false;
            }
            catch (Exception)
            {
                MessageBox.Show("Lỗi");
            }
        }
        /// <summary>
        /// Works only in patient mode. It copies the ma_bn of every HIS record so the list can be
        /// pasted into the HIS.
        /// </summary>
        private void btn_copy_Click(object sender, EventArgs e)
        {
            if (chk_nap3360.Checked == false)//nếu chọn chức năng nạp bệnh nhân
            {
                int n = GridView_HIS.RowCount - 1;
                if (n > 0)
                {
                    string chuoi_ma_bn = "";
                    // Walks backwards while prepending, so the codes keep grid order and each ends
                    // with ";". For rows A, B: i=1 gives "B;", then i=0 gives "A;B;".
                    for (int i = n - 1; i >= 0; i--)//n-1 bỏ qua dòng cuối cùng
                    {
                        // A null ma_bn cell throws NullReferenceException here, and nothing
                        // catches it.
                        chuoi_ma_bn = GridView_HIS.Rows[i].Cells["ma_bn"].Value.ToString() + ";" + chuoi_ma_bn;
                    }
                    Clipboard.SetText(chuoi_ma_bn);
                    if (AutoClosingMessageBox.Show("Đã copy danh sách " + n.ToString() + " bệnh nhân. Bạn hãy Paste vào HIS và xuất lại", "THÔNG BÁO", 3000) == DialogResult.OK)
                    {
                        // The list is written to the clipboard again only when the auto-closing
                        // box returns OK.
                        Clipboard.SetText(chuoi_ma_bn);//copy lại  
                    }
                }
            }
        }
        /// <summary>
        /// Deletes through the bound DataRow. An added row is removed outright; a loaded row is
        /// marked Deleted and drops out of the grid's view. The cast throws if the grid is not
        /// bound to a DataTable.
        /// </summary>
        private void btn_xoa_dong_Click(object sender, EventArgs e)
        {
            if (GridView_HIS.SelectedRows.Count > 0)
            {
                ((DataRowView)GridView_HIS.SelectedRows[0].DataBoundItem).Row.Delete();
                tongcp();
            }
        }
        /// <summary>
        /// Switches the input panel between file-load mode (checked) and HIS query mode
        /// (unchecked). The two ifs are mutually exclusive, so each change lands in exactly one
        /// branch.
        /// </summary>
        private void chk_nap3360_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_nap3360.Checked == true)
            {
                label1.Text = "Chọn file";
                label2.Visible = false;
                label3.Visible = false;
                btn_nap_xml.Visible = true;
                chk_tu_dong_nap.Visible = true;
                txt_file_3360_path.Visible = true;
                cbo_dang_dt.Visible = false;
                khoa_tt.Visible = false;
                cbo_kieu_ngay.Visible = false;
                chk_co_bhtt.Visible = false;
                chk_tinh_lai_tong_tien.Visible = false;
                btn_nap_3360.Visible = true;
            }
            if (chk_nap3360.Checked == false)
            {
                label1.Text = "Dạng ĐT";
                label2.Visible = true;
                label3.Visible = true;
                txt_file_3360_path.Visible = false;
                cbo_dang_dt.Visible = true;
                khoa_tt.Visible = true;
                cbo_kieu_ngay.Visible = true;
                chk_co_bhtt.Visible = true;
                chk_tinh_lai_tong_tien.Visible = true;
                btn_nap_3360.Visible = false;
                chk_tu_dong_nap.Visible = false;
            }
        }
        /// <summary>
        /// Compares the patient count first, then total, BHTT and BNTT amounts. Each amount has "."
        /// and "," removed before comparison, so "1.234.567" and "1,234,567" count as equal. The
        /// first mismatch found is reported.
        /// </summary>
        private void btn_check_Click_1(object sender, EventArgs e)
        {
            trang_vua_nap = 0;
            if (Tong_BN.Text != txt_tong_bn_gd.Text)
            {
                if (MessageBox.Show("Lệch bệnh nhân. Bạn có muốn nạp lại không?", "THÔNG BÁO", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Takes the first 10 characters (dd/MM/yyyy) of the second web row's ngayttoan
                    // as the new start date. Text shorter than 10 characters throws uncaught. The
                    // reload runs synchronously, so the count test below sees its result.
                    ngay_tt_tu.Text = GridView_Web.Rows[1].Cells["ngayttoan"].Value.ToString().Substring(0, 10);
                    btn_nap_his.PerformClick();
                }
            }
            if (Tong_BN.Text == txt_tong_bn_gd.Text)
            {
                if (tongtien.Text.Replace(".", "").Replace(",", "") == txt_tong_tien_gd.Text.Replace(".", "").Replace(",", ""))
                {
                    if (Tong_BHTT.Text.Replace(".", "").Replace(",", "") == txt_tong_bhtt_gd.Text.Replace(".", "").Replace(",", ""))
                    {
                        if (Tong_BNTT.Text.Replace(".", "").Replace(",", "") == txt_tong_bntt_gd.Text.Replace(".", "").Replace(",", ""))
                        {
                            if (MessageBox.Show("Chúc mừng bạn. Số liệu của bạn đã khớp! Bạn có muốn gửi giám định không?", "THÔNG BÁO", MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                if (MessageBox.Show("Bạn có chắc chắn muốn gửi giám định không?", "THÔNG BÁO", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    // Clears the portal grid, switches to the browser tab, then
                                    // clicks select-all, the request button and its confirm
                                    // button, in that order. ExecuteScriptAsync returns without
                                    // waiting, so the 200 ms sleeps are the only spacing between
                                    // the clicks.
                                    btn_clear_gridview_web_Click(this, new EventArgs());
                                    tabControl.SelectedIndex = 0;
                                    System.Threading.Thread.Sleep(200);
                                    browser.ExecuteScriptAsync("document.getElementById('gvDanhSachHoSo_DXSelAllBtn0_D').click()");
                                    System.Threading.Thread.Sleep(200);
                                    browser.ExecuteScriptAsync("document.getElementById('btnDeNghiTT').click()");
                                    System.Threading.Thread.Sleep(200);
                                    browser.ExecuteScriptAsync("document.getElementById('btnDongYGuiDeNghiTT').click()");
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Lệch tổng tiền bệnh nhân thanh toán!", "THÔNG BÁO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Lệch tổng tiền bảo hiểm thanh toán!", "THÔNG BÁO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Lệch tổng tiền!", "THÔNG BÁO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Lệch tổng số bệnh nhân!", "THÔNG BÁO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Button visibility changes only while the browser shows the list page in this
            // condition. Tab switches on any other address leave every control as it was.
            if (browser.Address == "https://gdbhyt.baohiemxahoi.gov.vn/DanhSachHSKCB/Index")
            {
                if (tabControl.SelectedTab.Text == "Đối chiếu")
                {
                    // On "Đối chiếu", delete and XML loading are hidden and export is shown.
                    // Hiding btn_nap_xml also makes its PerformClick in txt_tong_bn_gd_TextChanged
                    // do nothing while this tab is active.
                    load_ds_khoa();
                    btn_delete.Visible = false;
                    cbo_so_hs.Visible = false;
                    lbl_id.Visible = false;
                    btn_xuat_excel_ds.Visible = true;
                    btn_nap_xml.Visible = false;//cho all trang ko hiện nạp XML
                    chk_tu_dong_nap.Visible = false;
                    if (GridView_Web.RowCount > 1)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    else
                    {
                    }
                }
                else if (tabControl.SelectedTab.Text == "Cổng giám định")
                {
                    btn_delete.Visible = true;
                    cbo_so_hs.Visible = true;
                    btn_xuat_excel_ds.Visible = false;
                    btn_nap_xml.Visible = true;
                    chk_tu_dong_nap.Visible = true;
                }

                else
                {
                    btn_delete.Visible = false;
                    cbo_so_hs.Visible = false;
                    lbl_id.Visible = false;
                    btn_xuat_excel_ds.Visible = false;
                    btn_nap_xml.Visible = true;
                    chk_tu_dong_nap.Visible = true;
                }
            }
        }
        private void btn_con_web_Click(object sender, EventArgs e)
        {
            // A HEAD request with a 15-second timeout tests whether the site can be reached.
            HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create("https://baohiemxahoi.gov.vn");
            myHttpWebRequest.Timeout = 15000;
            myHttpWebRequest.Method = "HEAD";
            try
            {
                // GetResponse throws WebException for timeouts and error statuses, and the catch
                // shows its message. Only a successful response reaches the success box.
                using (HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse())
                {
                    MessageBox.Show("Kết nối thành công", "Thông báo");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lỗi kết nối");
            }
        }
        private void txt_url_add_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        private void txt_url_add_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter loads whatever address is typed in txt_url_add.
            if (e.KeyCode == Keys.Return)
            {
                browser.Load(txt_url_add.Text);
            }
        }
        /// <summary>
        /// nap_nhieu_trang is kept as the string "1" or "0". txt_tong_bn_gd_TextChanged reads it to
        /// decide whether to reload after paging.
        /// </summary>
        private void chk_tu_dong_nap_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_tu_dong_nap.Checked == true)
            {
                nap_nhieu_trang = "1";
            }
            if (chk_tu_dong_nap.Checked == false)
            {
                nap_nhieu_trang = "0";
            }
        }
        private void txt_tong_bn_gd_TextChanged(object sender, EventArgs e)//tu dộng ktra so khớp sao khi đã nạp xong bn
        {
            // The compare button appears only once both patient totals are filled in.
            if (Tong_BN.Text != "" && txt_tong_bn_gd.Text != "")
            {
                btn_check.Visible = true;
            }
            if (txt_tong_bn_gd.Text != "")
            {
                btn_clear_gridview_web.Visible = true;
                //tự động nạp tiếp trang sau để có số liệu lọc
                if (tong_so_trang > 1 & trang_vua_nap < tong_so_trang)
                {
                    tabControl.SelectedIndex = 0;
                    System.Threading.Thread.Sleep(1000);
                    // DoEvents lets the tab switch finish before the script is sent to the
                    // browser.
                    Application.DoEvents();
                    // chk_khop_3360 decides which portal grid, gvDoiChieuHS79A or gvDanhSachHoSo,
                    // receives the 'PBN' pager command.
                    if (chk_khop_3360.Checked == true)
                    {
                        browser.ExecuteScriptAsync("document.getElementById('gvDoiChieuHS79A_DXPagerBottom').click(ASPx.GVPagerOnClick('gvDoiChieuHS79A','PBN'))");
                    }
                    else
                    {
                        browser.ExecuteScriptAsync("document.getElementById('gvDanhSachHoSo_DXPagerBottom').click(ASPx.GVPagerOnClick('gvDanhSachHoSo','PBN'))");
                    }
                    if (nap_nhieu_trang == "1")
                    {
                        // PerformClick does nothing while btn_nap_xml is hidden or disabled.
                        btn_nap_xml.PerformClick();
                    }
                }
                if (tong_so_trang > 1 & trang_vua_nap == tong_so_trang)//nạp hết bn sẽ tắt ngay dòng lệnh đi
                {
                    // Unchecking fires chk_tu_dong_nap_CheckedChanged, which sets nap_nhieu_trang
                    // back to "0".
                    chk_tu_dong_nap.Checked = false;
                }
            }
        }
        private void btn_hide_captcha_Click(object sender, EventArgs e)
        {
            groupBox_captcha.Visible = false;
        }

        private void btn_groupBox_checkin_hide_Click(object sender, EventArgs e)
        {
            groupBox_checkin.Visible = false;
        }

        private void btn_loc_Click(object sender, EventArgs e)
        {
            // Nothing is filtered until a check kind has been chosen in Loai_kt.
            if (Loai_kt.Text != "Xin mời chọn")//nạp HIS trước 
            {

                if (chk_nap3360.Checked == false)
                {
                    // The duplicate check reads only the portal grid, so the HIS reload is skipped
                    // for it. Every other check in patient mode runs on freshly loaded HIS rows.
                    if (Loai_kt.Text != "HS gửi nhiều lần")//không kiểm tra lại HIS khi kiểm tra hs trùng
                    {
                        btn_nap_his_Click(this, new EventArgs());
                    }
                    loc_bn();
                }

                // In file mode the filter runs on the rows already in the grids, with no reload.
                if (chk_nap3360.Checked == true)
                {
                    loc_bn();
                }
            }
            else
            {
                MessageBox.Show("Bạn chưa chọn hình thức kiểm tra !!!", "Thông báo");
            }
        }

        /// <summary>
        /// Checks the HIS list against the portal list by the kind chosen in Loai_kt and leaves in
        /// the grids only the records that the check finds, so that Copy DSBN copies those to send
        /// again. "XML gửi thừa" and "HS gửi nhiều lần" filter the portal list, the others the HIS
        /// list.
        /// </summary>
        public void loc_bn()
        {
            try
            {
                DataGridView grid = GridView_HIS;
                if (Loai_kt.Text == "XML gửi thừa" || Loai_kt.Text == "HS gửi nhiều lần")
                {
                    grid = GridView_Web;
                }
                // Rows to remove are gathered first and removed after the loop. Deleting inside an
                // index loop would shift the next row into the current index, and that row would
                // be skipped.
                List<DataGridViewRow> dong_bo = new List<DataGridViewRow>();
                // RowCount - 1 leaves out the trailing new row.
                for (int i = 0; i < grid.RowCount - 1; i++)
                {
                    lbl_kiem_tra_hs.Text = "Đang kiểm tra hồ sơ thứ " + (i + 1);
                    // Refresh repaints the label at once, because the loop holds the UI thread.
                    lbl_kiem_tra_hs.Refresh();
                    // Rows that kiem_tra_dong flags stay; every other row is removed.
                    if (!kiem_tra_dong(grid.Rows[i]))
                    {
                        dong_bo.Add(grid.Rows[i]);
                    }
                }
                foreach (DataGridViewRow dong in dong_bo)
                {
                    // Bound rows are deleted through their DataRow, unbound rows through the
                    // grid's row collection.
                    if (dong.DataBoundItem is DataRowView dong_du_lieu)
                    {
                        dong_du_lieu.Row.Delete();
                    }
                    else
                    {
                        grid.Rows.Remove(dong);
                    }
                }
                if (Loai_kt.Text == "HS gửi nhiều lần")
                {
                    // Shows how many portal rows survived the duplicate filter, not counting the
                    // new row.
                    lbl_kt_trung_noi.Text = (GridView_Web.RowCount - 1).ToString();
                }
            }
            catch (Exception ex)
            {
                // An exception inside the loop stops before the removal step, so the grid is left
                // unfiltered.
                MessageBox.Show(ex.Message, "Lỗi");
            }
            // Both totals are recalculated even when filtering failed.
            tongcp();
            tongcp_cong();
        }

        /// <summary>
        /// Whether the check in Loai_kt finds the record. A record is matched by its patient code:
        /// the HIS mabn against the portal's Mã BN, which Nap_xml_ra_table_bn puts in the web grid's
        /// second column (trangthaiky).
        /// </summary>
        private bool kiem_tra_dong(DataGridViewRow dong)
        {
            if (Loai_kt.Text == "XML gửi thừa")
            {
                // Flags a portal record whose code has no HIS row.
                return tim_dong(GridView_HIS, "mabn", Convert.ToString(dong.Cells["trangthaiky"].Value)) == null;
            }
            if (Loai_kt.Text == "HS gửi nhiều lần")
            {
                // Counts all portal rows that share this code. Every copy of a repeated code is
                // flagged and kept: a code seen twice keeps both rows, a code seen once is
                // removed. The cost grows with the square of the row count.
                return GridView_Web.Rows.Cast<DataGridViewRow>().Count(d => !d.IsNewRow && Convert.ToString(d.Cells["trangthaiky"].Value) == Convert.ToString(dong.Cells["trangthaiky"].Value)) > 1;
            }
            // Only the first portal row with the code is used for the comparisons below.
            DataGridViewRow web = tim_dong(GridView_Web, "trangthaiky", Convert.ToString(dong.Cells["mabn"].Value));
            if (Loai_kt.Text == "XML gửi thiếu")
            {
                // Flags a HIS record that has no portal row.
                return web == null;
            }
            if (web == null)
            {
                // For the comparing checks, a HIS row with no portal row is not flagged, so the
                // filter removes it.
                return false;
            }
            switch (Loai_kt.Text)
            {
                case "XML lệch ngày vào":
                    // Only the date part is compared, so different times on the same day match.
                    // DateTime.Parse uses the current culture, and its exceptions reach loc_bn's
                    // catch.
                    return DateTime.Parse(dong.Cells["NGAY_VAO"].Value.ToString()).Date != DateTime.Parse(web.Cells["ngayvao"].Value.ToString()).Date;
                case "Kiểm tra lệch tổng tiền":
                    // Both sides are parsed as double and compared exactly, with the current
                    // culture's number format.
                    return double.Parse(dong.Cells["T_TONGCHI"].Value.ToString()) != double.Parse(web.Cells["tongchi1"].Value.ToString());
                case "Kiểm tra lệch tiền BHTT":
                    return double.Parse(dong.Cells["T_BHTT"].Value.ToString()) != double.Parse(web.Cells["baohiemtt"].Value.ToString());
                case "Kiểm tra lệch tiền BNTT":
                    return double.Parse(dong.Cells["T_BNTT"].Value.ToString()) != double.Parse(web.Cells["benhnhantt"].Value.ToString());
                case "Kiểm tra lệch mã bệnh":
                    // The HIS main diagnosis code must appear within the portal's chandoan1 text.
                    // The MA_BN cell is passed as @makcb, and each row opens its own database
                    // connection.
                    return !web.Cells["chandoan1"].Value.ToString().Contains(ma_benh_chinh(dong.Cells["MA_BN"].Value.ToString()));
            }
            // Any Loai_kt text not listed above ends here, so loc_bn removes every row of the
            // checked grid.
            return false;
        }

        /// <summary>
        /// The main diagnosis of a visit in the HIS: chandoanravien joined to ravien by marv with
        /// benhchinh = 1, as nap_bn joins them.
        /// </summary>
        private string ma_benh_chinh(string makcb)
        {
            using (SqlConnection conn = new SqlConnection(connectionString_HIS))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("SELECT cdrv.mabenh FROM chandoanravien cdrv JOIN ravien rv on cdrv.marv = rv.marv WHERE rv.makcb = @makcb AND cdrv.benhchinh = 1", conn);
                cmd.Parameters.AddWithValue("@makcb", makcb);
                SqlDataReader reader = cmd.ExecuteReader();
                // When several rows match, only the first is read. The reader is closed when the
                // connection is disposed.
                return reader.Read() ? reader["mabenh"].ToString() : "";
            }
        }

        /// <summary>
        /// A linear search that skips the new row and returns the first row whose cell text equals
        /// ma, or null.
        /// </summary>
        private static DataGridViewRow tim_dong(DataGridView grid, string cot, string ma)
        {
            foreach (DataGridViewRow dong in grid.Rows)
            {
                if (!dong.IsNewRow && Convert.ToString(dong.Cells[cot].Value) == ma)
                {
                    return dong;
                }
            }
            return null;
        }

        /// <summary>
        /// Selects the record and scrolls its grid to it; nothing happens when there is none.
        /// </summary>
        private static void chon_dong(DataGridView grid, DataGridViewRow dong)
        {
            if (dong != null)
            {
                // Clearing first keeps only the matched row selected; the scroll then brings it to
                // the top.
                grid.ClearSelection();
                dong.Selected = true;
                grid.FirstDisplayedScrollingRowIndex = dong.Index;
            }
        }

        private void GridView_HIS_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking a HIS row header selects the portal row with the same patient code, if
            // there is one.
            chon_dong(GridView_Web, tim_dong(GridView_Web, "trangthaiky", Convert.ToString(GridView_HIS.Rows[e.RowIndex].Cells["mabn"].Value)));
        }

        private void GridView_Web_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The reverse lookup: from a portal row to the HIS row whose mabn equals its
            // trangthaiky.
            chon_dong(GridView_HIS, tim_dong(GridView_HIS, "mabn", Convert.ToString(GridView_Web.Rows[e.RowIndex].Cells["trangthaiky"].Value)));
        }

        /// <summary>
        /// Saves the rows and columns that GridView_HIS shows to an .xlsx file that the user picks.
        /// </summary>
        private void btn_xuat_excel_ds_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Save file";
            saveFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx";
            saveFileDialog.FileName = "DSBN.xlsx";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Visible columns only, in on-screen order, so the file matches what the user
                    // sees, including any columns they moved.
                    List<DataGridViewColumn> cot_hien = GridView_HIS.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                    DataTable dt = new DataTable();
                    foreach (DataGridViewColumn cot in cot_hien)
                    {
                        dt.Columns.Add(cot.HeaderText);
                    }
                    foreach (DataGridViewRow dong in GridView_HIS.Rows)
                    {
                        if (!dong.IsNewRow)
                        {
                            // Every value is written as text via Convert.ToString, so amounts
                            // arrive in Excel as text cells.
                            dt.Rows.Add(cot_hien.Select(c => (object)Convert.ToString(dong.Cells[c.Index].Value)).ToArray());
                        }
                    }
                    Workbook workbook = new Workbook();
                    Worksheet sheet = workbook.Worksheets[0];
                    // Writes the header row from the DataTable column names at row 1, column 1,
                    // with the data below it.
                    sheet.InsertDataTable(dt, true, 1, 1);
                    workbook.SaveToFile(saveFileDialog.FileName);
                    MessageBox.Show("Đã xuất " + dt.Rows.Count + " bệnh nhân ra file " + saveFileDialog.FileName, "Thông báo");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi: " + ex.Message, "Lỗi xuất Excel");
                }
            }
        }

        /// <summary>
        /// Looks the Mã KCB up in the HIS's dangky and fills the check-in box with the patient.
        /// </summary>
        private void btn_tim_bn_Click(object sender, EventArgs e)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString_HIS))
                {
                    conn.Open();
                    // The card number is six columns concatenated. Under SQL Server's default null
                    // concatenation, a NULL in any part makes the whole value NULL, which shows as
                    // empty text. When several rows match, only the first is read.
                    SqlCommand cmd = new SqlCommand("SELECT mabn, mathe+maql+matinh+maquan+madonvi+thutu mathebhyt, hoten, namsinh FROM dangky WHERE makcb = @makcb", conn);
                    cmd.Parameters.AddWithValue("@makcb", txt_makcb.Text.Trim());
                    SqlDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        txt_mabn.Text = reader["mabn"].ToString();
                        txt_so_the.Text = reader["mathebhyt"].ToString();
                        txt_hoten.Text = reader["hoten"].ToString();
                        txt_namsinh.Text = reader["namsinh"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Không tìm thấy bệnh nhân có mã KCB " + txt_makcb.Text, "Thông báo");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message, "Có lỗi xảy ra");
            }
        }

        /// <summary>
        /// Writes the login settings that load_setting reads back into CAUHINH under the same
        /// names, adding a row that is missing.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Each pair is a CAUHINH name and the control it is taken from; the names must match
            // those load_setting reads.
            string[,] ds_cau_hinh =
            {
                { "SERVER_HIS", txt_server_his.Text },
                { "USERNAME_HIS", txt_username_his.Text },
                { "PASSWORD_HIS", txt_password_his.Text },
                { "DATA_HIS", cbo_data_his.Text },
                { "phien_ban_HIS", cbo_phien_ban_his.Text },
                { "ten_dang_nhap_cong", txt_username_gdbh.Text },
                { "mat_khau_dang_nhap_cong", txt_password_gdbh.Text },
            };
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString_130))
                {
                    conn.Open();
                    for (int i = 0; i < ds_cau_hinh.GetLength(0); i++)
                    {
                        // One batch updates every row with the name, then inserts the pair only if
                        // no row has it. A name is therefore added once and changed in place
                        // afterwards.
                        SqlCommand cmd = new SqlCommand("UPDATE CAUHINH SET cau_hinh = @cau_hinh WHERE ten_cau_hinh = @ten_cau_hinh "
                            + "INSERT INTO CAUHINH (ten_cau_hinh, cau_hinh) SELECT @ten_cau_hinh, @cau_hinh WHERE NOT EXISTS (SELECT 1 FROM CAUHINH WHERE ten_cau_hinh = @ten_cau_hinh)", conn);
                        cmd.Parameters.AddWithValue("@ten_cau_hinh", ds_cau_hinh[i, 0]);
                        cmd.Parameters.AddWithValue("@cau_hinh", ds_cau_hinh[i, 1]);
                        // Settings are written one by one with no transaction, so a failure midway
                        // leaves the earlier ones saved.
                        cmd.ExecuteNonQuery();
                    }
                }
                MessageBox.Show("Đã cập nhật thông tin đăng nhập", "Thông báo");
            }
            catch (Exception ex)
            {
                MessageBox.Show("connectionString=" + connectionString_130 + "\r\n" + ex.Message, "Có lỗi xảy ra");
            }
        }
    }
}
