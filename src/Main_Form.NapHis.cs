/*
 * Loads insured patient visits from a hospital SQL Server database into a working table,
 * baocao_his, and drives an embedded CefSharp browser page. nap_bn rebuilds baocao_his and picks
 * one query text from the HIS version, treatment type and date-kind combo boxes. It turns each
 * result row into an INSERT statement, runs them as one batch, can recompute totals through
 * tinhtongsautru, and binds the table to GridView_HIS. load_ds_khoa fills the department combo
 * that nap_bn uses as a filter. The other handlers copy account fields from ds_acc.txt into the
 * form, show the page's captcha picture and click page elements through JavaScript.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using HtmlAgilityPack;
using CefSharp;

namespace Cong_GDBHYT
{
    partial class Main_Form
    {
        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each quote, so a'b
        /// becomes a''b. Null gives an empty string, so callers can concatenate the result without
        /// a null check.
        /// </summary>
        private static string sql_text(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Fills baocao_his from the HIS database and shows it in GridView_HIS. The result depends
        /// on the state of several combo boxes and check boxes when the click happens. btn_loc
        /// stays disabled unless the final grid load succeeds with more than one row. tongcp runs
        /// at the end even when an error was shown.
        /// </summary>
        public void nap_bn()
        {
            // Gathers every INSERT statement, each on its own line, so that they can all run as
            // one batch on conn. If a step fails, the same text is offered for copying.
            string check_xml = "";
            // conn holds baocao_his. It points at the 130 database normally and at the HIS
            // database when the version is "Khác".
            string connectionString = String.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};", txt_server_130.Text, cbo_data_130.Text, txt_username_130.Text, txt_password_130.Text);
            if (cbo_phien_ban_his.Text == "Khác")
            {
                connectionString = String.Format("Data Source={0};Initial Catalog={3};User ID={1};Password={2};", txt_server_his.Text, txt_username_his.Text, txt_password_his.Text, cbo_data_his.Text);
            }        
            SqlConnection conn = new SqlConnection(connectionString);
            try
            {
                conn.Open();
                // Dropping a table that does not exist throws. The empty catch lets the create
                // below run on a first use.
                SqlCommand cmd_nhan = new SqlCommand("DROP TABLE baocao_his", conn);
                cmd_nhan.ExecuteReader();
                conn.Close();
            }
            catch
            {
            }
            try
            {
                conn.Close();
                conn.Open();
                // The stt identity numbers rows in insert order. If the drop failed while the
                // table still existed, this create fails silently and the earlier rows remain.
                string query_tao = "CREATE TABLE [dbo].[baocao_his]([stt] [int] IDENTITY(1,1) NOT NULL, [MA_BN] [nvarchar](20) NOT NULL, [MA_THE] [nvarchar](50) NULL, [mabn] [nvarchar](20) NULL, [HO_TEN] [nvarchar](50) NULL, [NGAY_VAO] [nvarchar](30) NULL, [NGAY_RA] [nvarchar](30) NULL,[T_TONGCHI] [nvarchar](30) NULL,[T_BHTT] [nvarchar](30) NULL,[MA_KHOA] [nvarchar](200) NULL )";
                SqlCommand cmd_nhan1 = new SqlCommand(query_tao, conn);
                cmd_nhan1.ExecuteReader();
                conn.Close();
            }
            catch
            {
            }

            string kiem_khoa = "";
            // Builds an IN list from the department combo. Item 0 is skipped. With items 0..3
            // holding X,A,B,C: dem_phay counts down 3,2,1, so A and B are followed by "',N'" and C
            // by "')", giving (N'A',N'B',N'C'). With only one item the loop never runs and no
            // department filter is applied.
            string ma_khoa = "(N'";
            if(khoa_tt.Text == "Tất cả")
            {
                int sokhoa = khoa_tt.Items.Count;
                int dem_phay = sokhoa;
                for (int i = 1; i < sokhoa; i++)
                {
                    dem_phay = dem_phay - 1;
                    ma_khoa = ma_khoa + sql_text(khoa_tt.Items[i].ToString());
                    if (dem_phay >= 2)
                    {
                        ma_khoa = ma_khoa + "',N'";
                    }
                    else
                    {
                        ma_khoa = ma_khoa + "')";
                    }
                    kiem_khoa = "and tenkk in " + ma_khoa;
                }
            }
            else if(khoa_tt.Text == "")
            {
            }
            else
            {
                // Any other text filters by partial department name. An empty box leaves kiem_khoa
                // empty, so all departments pass.
                kiem_khoa = "and tenkk like N'%" + sql_text(this.khoa_tt.Text) + "%'";
            }
            DateTime date_tu = DateTime.ParseExact(this.ngay_tt_tu.Text, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            // The day is placed before the month, for example 05/03/2024 gives "2024-05-03". This
            // string goes into queries that start with "set dateformat dmy". The _520 strings keep
            // year-month-day order ("2024-03-05") for the 6.0 queries, which have no such prefix.
            string dateString_tu = date_tu.ToString("yyyy-dd-MM");
            string dateString_tu_520 = date_tu.ToString("yyyy-MM-dd");

            DateTime date_den = DateTime.ParseExact(this.ngay_tt_den.Text, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            // The end bound is compared with a strict "less than" at midnight of the following
            // day, so visits on the whole last day are included. For example, 06/03/2024 becomes a
            // bound of 07/03 00:00.
            DateTime date_den_cong_1 = date_den.AddDays(1);
            string dateString_den = date_den_cong_1.ToString("yyyy-dd-MM");
            string dateString_den_520 = date_den_cong_1.ToString("yyyy-MM-dd");

            btn_loc.Enabled = false;

            string hien_thi_mabenh = "";
            string join_rv = "";
            string khoan_kiemtralechma = "";
            // The diagnosis check adds the diagnosis code column and its join. The discharge-ward
            // query also keeps only the main diagnosis (benhchinh = 1).
            if (this.Loai_kt.Text == "Kiểm tra lệch mã bệnh")
            {
                hien_thi_mabenh = ", cdrv.mabenh ";
                join_rv = "JOIN chandoanravien cdrv on cdrv.marv = rv.marv";
                khoan_kiemtralechma = " and benhchinh = 1";
            }

            string batdau = "set dateformat dmy ";
            string connectionString_130 = connectionString;
            // From here on, connectionString reads from the HIS database. The earlier value is
            // kept in connectionString_130 for the "Khác" path.
            connectionString = String.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};", txt_server_his.Text, cbo_data_his.Text, txt_username_his.Text, txt_password_his.Text);
            string dong1_cd = "SELECT ROW_NUMBER() OVER (order by dk.makcb) AS [stt_his],dk.makcb,dk.mathe+dk.maql+dk.matinh+dk.maquan+dk.madonvi+dk.thutu mathebhyt,dk.mabn,dk.hoten ,dk.gio ngaydk,ISNULL(rv.gio,ngaytt) ngaytt,tongsautru ,bhtt, tenkk 'Tên khoa' " + hien_thi_mabenh;
            string dong2_cd = "FROM dangky dk JOIN thanhtoanrv b2 on b2.makcb = dk.makcb JOIN dmkk b4 on b4.makk = b2.makk FULL JOIN ravien rv on rv.makcb=dk.makcb " + join_rv;
            // The visit date is the discharge time when a ravien row exists, and otherwise the
            // payment time.
            string dong3_cd = "WHERE ISNULL(rv.gio,ngaytt)  > '" + dateString_tu + " 00:00:00' AND ISNULL(rv.gio,ngaytt)  < '" + dateString_den + " 00:00:00' " + kiem_khoa + " and dk.madt = 1 and b2.datt = 1 ";
            string check_bh_1 = batdau + dong1_cd + dong2_cd + dong3_cd;


            string dong1_ndt = "SELECT ROW_NUMBER() OVER (order by b1.makcb) AS [stt_his],b1.makcb,b1.mathe+b1.maql+b1.matinh+b1.maquan+b1.madonvi+b1.thutu mathebhyt,b1.mabn,b1.hoten , gio ngaydk, gio ngaytt,'' tongsautru ,'' bhtt, '' 'Tên khoa' ";
            string dong2_ndt = "FROM dangky b1 ";
            // Selects by registration time only, with empty money and department columns, so rows
            // appear even without a payment.
            string dong3_ndt = "WHERE gio > '" + dateString_tu + " 00:00:00' and gio < '" + dateString_den + " 00:00:00'  AND b1.madt = 1";
            string check_bh_ndt = batdau + dong1_ndt + dong2_ndt + dong3_ndt;

            string cd = "";
            string cd_1 = "";
            string cd_nt = " WHERE ";
            string cd_nt_new = " LEFT JOIN ravien b5 on b5.makcb = dk.makcb WHERE b5.makcb is null and ";
            string cd_nt_new_1 = " JOIN ravien b5 on b5.makcb = dk.makcb where ";


            // For version 3.0, inpatient keeps visits that have a ravien row (inner join) and
            // outpatient keeps those without one (left join, then null). Every other case uses a
            // plain WHERE.
            if (cbo_dang_dt.Text == "Nội trú" && cbo_phien_ban_his.Text == "3.0")
            {
                cd_nt = cd_nt_new_1;
            }
            else if (cbo_dang_dt.Text == "Ngoại trú" && cbo_phien_ban_his.Text == "3.0")
            {
                cd_nt = cd_nt_new;
            }

            string cd1_1 = "CONVERT(VARCHAR(10), CONVERT(DATETIME, ngaytt, 0), 103 ) + ' ' + CONVERT(VARCHAR(5), CONVERT(DATETIME, ngaytt, 0), 108) ngaytt";
            string cd2_1 = "CONVERT(VARCHAR(10), CONVERT(DATETIME, dk.ngay, 0), 103 ) + ' ' + CONVERT(VARCHAR(5), CONVERT(DATETIME, dk.gio, 0), 108) ngaydk";

            string dong11_cd = "SELECT ROW_NUMBER() OVER (order by b2.ngaytt) AS [stt_his],dk.makcb,dk.mathe+dk.maql+dk.matinh+dk.maquan+dk.madonvi+dk.thutu mathebhyt,dk.mabn,dk.hoten ," + cd1_1 + ",b2.tongsautru ," + cd2_1 + ", b2.bhtt, tenkk 'Tên khoa' " + hien_thi_mabenh;
            string dong21_cd = " FROM dangky dk JOIN thanhtoanrv b2 on b2.makcb = dk.makcb JOIN dmkk b4 on b4.makk = b2.makk FULL JOIN ravien rv on rv.makcb = dk.makcb " + join_rv;
            string dong31_cd = cd_nt + " b2.tongcp <>0  AND dk.madt = 1 and CONVERT(DATETIME, ngaytt, 120) > '" + dateString_tu + " 00:00:00' AND CONVERT(DATETIME, ngaytt, 120) < '" + dateString_den + " 00:00:00' " + kiem_khoa;
            string cobhtt = "";
            if (chk_co_bhtt.Checked)
            {
                cobhtt = " AND b2.bhtt <>'0'";
            }
            // The finished 3.0 payment-date query, which becomes the default choice for qry below.
            cd_1 = batdau + " " + dong11_cd + dong21_cd + dong31_cd + cobhtt + " AND datt=1";


            string dong1_ravien_cs = "SELECT ROW_NUMBER() OVER (order by dk.makcb) AS [stt_his],dk.makcb,dk.mathe+dk.maql+dk.matinh+dk.maquan+dk.madonvi+dk.thutu mathebhyt,dk.mabn,dk.hoten ,"
                 + "CONVERT(VARCHAR(10), CONVERT(DATETIME, dk.ngay, 0), 103 ) + ' ' + CONVERT(VARCHAR(5), CONVERT(DATETIME, dk.gio, 0), 108) ngaydk,rvnt.gio ngaytt,tongsautru ,bhtt,tenkk 'Tên khoa' " + hien_thi_mabenh;
            string dong2_ravien_cs = " FROM dangky dk FULL JOIN thanhtoanrv b2 on b2.makcb = dk.makcb JOIN dmkk b4 on b4.makk = b2.makk FULL JOIN ravien rvnt on rvnt.makcb=dk.makcb " + join_rv;
            // Compares the raw dd/MM/yyyy box text with the discharge date converted in style 103.
            // Both ends are inclusive here, unlike the midnight bounds used elsewhere.
            string dong3_ravien_cs = "WHERE  CONVERT(DATETIME, rvnt.ngay, 103) <= '" + this.ngay_tt_den.Text + "' and CONVERT(DATETIME, rvnt.ngay, 103) >= '" + this.ngay_tt_tu.Text + "' " + kiem_khoa + " and b2.datt='1' and dk.madt = 1 " + khoan_kiemtralechma;
            string check_ravien_cs = batdau + dong1_ravien_cs + dong2_ravien_cs + dong3_ravien_cs;

            string cd_ngaydk = "CONVERT(VARCHAR(10), CONVERT(DATETIME, ngaydk, 0), 103 ) + ' ' + CONVERT(VARCHAR(5), CONVERT(DATETIME, ngaydk, 0), 108) ngaydk";
            // The 6.0 query reads the card number from dangkythebhyt and converts the money
            // columns to float.
            cd = "SELECT ROW_NUMBER() OVER (order by dk.makcb) AS [stt_his],dk.makcb, dk.mabn, dk.hoten,UPPER(dkt.mathe)+UPPER(dkt.maql)+UPPER(dkt.matinh)+UPPER(dkt.maquan)+UPPER(dkt.thutu) mathebhyt,CONVERT(float, ttrv.tongcptinhpt) tongsautru, CONVERT(float, ttrv.tongtienbhtt) bhtt, CONVERT(float, ttrv.tongtienbntt) bnphainopthem, " + cd_ngaydk + "," + cd1_1 + ", tenkk 'Tên khoa'";
            string dong2_ds = " FROM dangky dk join dangkythebhyt dkt on dkt.makcb = dk.makcb join thanhtoanrv ttrv on ttrv.makcb = dk.makcb join dmkk on dmkk.makk = ttrv.makk ";
            string dong3_ds = cd_nt + " ngaytt > '" + dateString_tu_520 + " 00:00:00' and datt = '1' and thedangky = 1 and ngaytt < '" + dateString_den_520 + " 00:00:00' " + kiem_khoa;
            string check_bh_2 = cd + dong2_ds + dong3_ds;


            // The query is chosen in steps, and a later matching rule replaces an earlier one. The
            // 3.0 payment query is the default. Version 6.0 switches to check_bh_2 with a
            // dangdieutri filter. "Ngày ĐKRV" selects the discharge-registration queries. "Ngày
            // đăng ký" selects the registration query. "Ra viện Ng.trú" overrides all of these.
            string qry = cd_1;
            if (cbo_phien_ban_his.Text == "6.0")
            {
                qry = check_bh_2;
                if(cbo_dang_dt.Text == "Nội trú")
                {
                    qry = qry + " AND dk.dangdieutri = '1'";
                }
                if (cbo_dang_dt.Text == "Ngoại trú")
                {
                    qry = qry + "AND dk.dangdieutri <> '1'";
                }
            }

            if (cbo_kieu_ngay.Text == "Ngày ĐKRV" && cbo_phien_ban_his.Text == "3.0")
            {
                qry = check_bh_1;
            }
            // This 6.0 query replaces the dangdieutri filter added above. It dates visits by
            // dangkyravien.ngay and joins khambenh.
            if ((cbo_kieu_ngay.Text == "Ngày ĐKRV" || cbo_kieu_ngay.Text == "Ra viện Ng.trú") && cbo_phien_ban_his.Text == "6.0")
            {

                cd2_1 = "CONVERT(VARCHAR(10), CONVERT(DATETIME, dk.ngaydk, 0), 103 ) + ' ' + CONVERT(VARCHAR(5), CONVERT(DATETIME, dk.ngaydk, 0), 108) ngaydk";
                cd1_1 = "CONVERT(VARCHAR(10), CONVERT(DATETIME, dkrv.ngay, 0), 103 ) + ' ' + CONVERT(VARCHAR(5), CONVERT(DATETIME, dkrv.ngay, 0), 108) ngaytt";
                string qry_2_cs = "SELECT ROW_NUMBER() OVER (order by dk.makcb) AS [stt_his], dk.makcb, dk.mabn, dk.hoten,UPPER(dkt.mathe)+UPPER(dkt.maql)+UPPER(dkt.matinh)+UPPER(dkt.maquan)+UPPER(dkt.thutu) mathebhyt, dmkk.tenkk 'Tên khoa', CONVERT(float, ttrv.tongcptinhpt) tongsautru, CONVERT(float, ttrv.tongtienbhtt) bhtt, CONVERT(float, ttrv.tongtienbntt) bnphainopthem, " + cd2_1 + "," + cd1_1;
                string dong2_ds2_cs = " FROM dangky dk JOIN dangkythebhyt dkt on dkt.makcb = dk.makcb JOIN thanhtoanrv ttrv on ttrv.makcb = dk.makcb JOIN dmkk on dmkk.makk = ttrv.makk JOIN dangkyravien dkrv on dkrv.makcb = dk.makcb JOIN khambenh kb on kb.makcb = dk.makcb";
                string dong3_ds2_cs = cd_nt + " dkrv.ngay > '" + dateString_tu_520 + " 00:00:00' and  thedangky = 1 AND dkrv.ngay < '" + dateString_den_520 + " 00:00:00' " + kiem_khoa;
                string check_bhNT_dk_cs = qry_2_cs + dong2_ds2_cs + dong3_ds2_cs;
                qry = check_bhNT_dk_cs;
            }
            if(cbo_kieu_ngay.Text == "Ngày đăng ký")
            {
                qry = check_bh_ndt;
            }
            // The discharge-ward query runs here on the original ravien tables, and its INSERTs
            // are added to check_xml. qry then gets the same text with every "ravien" turned into
            // "raviennt", including inside chandoanravien. That version runs in the main step, so
            // rows from both sources end up in baocao_his.
            if (cbo_kieu_ngay.Text == "Ra viện Ng.trú")
            {               
                txt_code.Text = check_ravien_cs;
                qry = check_ravien_cs.Replace("ravien", "raviennt");
                try
                {
                    SqlConnection conn_1 = new SqlConnection(connectionString);
                    SqlCommand cmd_1 = new SqlCommand(check_ravien_cs, conn_1);
                    try
                    {
                        conn_1.Open();

                        SqlDataReader reader_1 = cmd_1.ExecuteReader();

                        // Read only checks that at least one row exists. Closing the connection
                        // closes the reader, so the adapter can refill the same query on that
                        // connection.
                        if (reader_1.Read())
                        {
                            conn_1.Close();
                            conn_1.Open();
                            SqlDataAdapter adapter_1 = new SqlDataAdapter(check_ravien_cs, conn_1);
                            DataTable dt_1 = new DataTable();
                            adapter_1.Fill(dt_1);
                            if (dt_1.Rows.Count != 0)
                            {
                                foreach (DataRow row_1 in dt_1.Rows)
                                {
                                    string makcb = row_1["makcb"].ToString();
                                    string mathebhyt = row_1["mathebhyt"].ToString();
                                    string mabn = row_1["mabn"].ToString();
                                    string hoten = row_1["hoten"].ToString().Replace("'", "''");
                                    // Keeps the first 16 characters of the date text. A shorter
                                    // value throws and is reported by the catch below, with the
                                    // INSERTs gathered so far offered for copying.
                                    string ngaydk = row_1["ngaydk"].ToString().Substring(0, 16);
                                    string ngaytt = row_1["ngaytt"].ToString().Substring(0, 16);
                                    string tongsautru = row_1["tongsautru"].ToString();
                                    string bhtt = row_1["bhtt"].ToString();
                                    string tenkhoa = row_1["Tên khoa"].ToString();
                                    string query_test = "INSERT INTO baocao_his (MA_BN, MA_THE, mabn,HO_TEN, NGAY_VAO, NGAY_RA, T_TONGCHI, T_BHTT, MA_KHOA) VALUES ('" + sql_text(makcb) + "','" + sql_text(mathebhyt) + "','" + sql_text(mabn) + "',N'" + hoten + "','" + sql_text(ngaydk) + "','" + sql_text(ngaytt) + "','" + sql_text(tongsautru) + "','" + sql_text(bhtt) + "',N'" + sql_text(tenkhoa) + "')";
                                    // Rows without makcb give no INSERT, since MA_BN is NOT NULL.
                                    if (makcb != "")
                                    {
                                        check_xml = check_xml + " \r\n " + query_test;
                                    }
                                }
                            }
                            conn_1.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI RVNT*", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (MessageBox.Show(check_xml, "Thông tin thẻ BHYT (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Clipboard.SetText(check_xml);
                        }
                    }
                    conn_1.Close();
                }

                catch (Exception ex)
                {
                    AutoClosingMessageBox.Show(ex.Message, "Lỗi lấy tên cán bộ E2", 2000, MessageBoxButtons.OK, new DialogResult());
                }

            }
            
            try
            {
                string qry_ngu = qry;
                if(cbo_phien_ban_his.Text == "Khác")
                {
                    // For "Khác" the data comes from xml_3360, whose yyyyMMddHHmm dates get a
                    // space and a colon inserted before conversion. This query runs on the
                    // connection that holds baocao_his.
                    qry_ngu = "SELECT ma_lk makcb,ma_the mathebhyt,ma_lk mabn,ho_ten hoten,ngay_vao ngaydk,ngay_ra ngaytt,t_tongchi tongsautru ,T_bhtt bhtt,ma_khoa N'Tên khoa' FROM xml_3360 WHERE convert(datetime, stuff(stuff(ngay_vao, 9, 0, ' '), 12, 0, ':')) >= '" + date_tu.ToString("yyyy-MM-dd 00:00:00") + "' AND convert(datetime, stuff(stuff(ngay_ra, 9, 0, ' '), 12, 0, ':')) <= '" + date_den.ToString("yyyy-MM-dd 23:59:59") + "'";
                    connectionString = connectionString_130;
                }
                
                // Holding Ctrl while starting shows the connection string and query, and can copy
                // the query.
                if(ModifierKeys == Keys.Control)
                {
                    if (MessageBox.Show(connectionString + "\r\n" + qry_ngu, "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Clipboard.SetText(qry_ngu);
                    }
                }

                try
                {
                    using (SqlConnection conn_his = new SqlConnection(connectionString))
                    {
                        conn_his.Open();
                        SqlDataAdapter adapter = new SqlDataAdapter(qry_ngu, conn_his);
                        
                        DataTable dt = new DataTable();
                        adapter.Fill(dt);
                        foreach (DataRow row in dt.Rows)
                        {
                            string makcb = row["makcb"].ToString();
                            string mathebhyt = row["mathebhyt"].ToString();
                            string mabn = row["mabn"].ToString();
                            string hoten = row["hoten"].ToString().Replace("'", "''");
                            string ngaydk = "";
                            string ngaytt = "";
                            if(cbo_phien_ban_his.Text == "Khác")
                            {
                                // "Khác" dates are read as yyyyMMddHHmm, so 202403051430 becomes
                                // "05/03/2024 14:30". A value in any other form throws and ends
                                // the loop through the catch below.
                                ngaydk = DateTime.ParseExact(row["ngaydk"].ToString(), "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).ToString("dd/MM/yyyy HH:mm");
                                ngaytt = DateTime.ParseExact(row["ngaytt"].ToString(), "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).ToString("dd/MM/yyyy HH:mm");
                            }
                            else
                            {
                                ngaydk = row["ngaydk"].ToString().Substring(0, 16);
                                ngaytt = row["ngaytt"].ToString().Substring(0, 16);
                            }
                            string tongsautru = row["tongsautru"].ToString();
                            string bhtt = row["bhtt"].ToString();
                            string tenkhoa = row["Tên khoa"].ToString();
                            string query = "INSERT INTO baocao_his (MA_BN, MA_THE, mabn,HO_TEN, NGAY_VAO, NGAY_RA, T_TONGCHI, T_BHTT, MA_KHOA) VALUES ('" + sql_text(makcb) + "','" + sql_text(mathebhyt) + "','" + sql_text(mabn) + "',N'" + hoten + "','" + sql_text(ngaydk) + "','" + sql_text(ngaytt) + "','" + sql_text(tongsautru) + "','" + sql_text(bhtt) + "',N'" + sql_text(tenkhoa) + "')";
                            if (makcb != "")
                            {
                                check_xml = check_xml + " \r\n " + query;
                            }
                        }
                        conn_his.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI 2.0 *", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (MessageBox.Show(check_xml, "Thông tin thẻ BHYT (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Clipboard.SetText(check_xml);
                    }
                }
                // All INSERTs run as one batch. If any statement fails, the error and the full
                // text are shown.
                if (check_xml != "")
                {
                    try
                    {
                        conn.Open();
                        SqlCommand cmd = new SqlCommand(check_xml, conn);
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                    catch (Exception ex)
                    {
                        conn.Close();
                        MessageBox.Show("Lỗi: E4120301 - " + ex.Message, "*LỖI THỰC THI 2*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (MessageBox.Show(check_xml, "Thông tin thẻ BHYT (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Clipboard.SetText(check_xml);
                        }
                    }
                }
                else
                    AutoClosingMessageBox.Show("Không có bệnh nhân ra viện trong khoảng thời gian bạn chọn", "Thông báo", 2000, MessageBoxButtons.OK, new DialogResult());
                // Recomputes T_TONGCHI from payment details before the table is read back, so the
                // grid shows the new totals.
                if (chk_tinh_lai_tong_tien.Checked)
                {
                    tinhtongsautru();
                }

                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM baocao_his", conn);
                DataTable d_table = new DataTable();
                da.Fill(d_table);
                GridView_HIS.DataSource = d_table;
                conn.Close();
                // btn_loc was disabled at the start and is enabled again only here.
                if (GridView_HIS.RowCount > 1)
                {
                    btn_loc.Enabled = true;
                    btn_xuat_excel_ds.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI 3.1*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Tong_BN.Text = "0";
            }
            tongcp();
        }
        /// <summary>
        /// Fills khoa_tt once, with daload guarding against a second fill. The file is read from
        /// the working directory, one department per line.
        /// </summary>
        public void load_ds_khoa()
        {
            if (daload == 0)
            {
                string path_ghi_ds_khoa = "ds_khoa.txt";
                try
                {
                    string[] dulieu_ds_khoa = System.IO.File.ReadAllLines(path_ghi_ds_khoa);
                    if (dulieu_ds_khoa.Length >= 0)
                    {
                        for (int i = 0; i <= dulieu_ds_khoa.Length - 1; i++)
                        {
                            this.khoa_tt.Items.Add(dulieu_ds_khoa[i]);
                        }
                        daload = 1;
                    }
                    else
                    {
                        MessageBox.Show("Lỗi file ds_khoa.txt không tồn tại");
                    }
                }
                catch
                {
                    // A missing or unreadable file lands here. A template line "Tất cả" and three
                    // placeholder lines are appended to the file, but the combo is not filled in
                    // this call and daload stays 0, so a later call reads the new file.
                    MessageBox.Show("Lỗi nạp danh sách khoa. Thông tin file ds_khoa.txt trống. Đề nghị nhập bổ sung", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FileStream fs = new FileStream(path_ghi_ds_khoa, FileMode.Append);
                    StreamWriter w = new StreamWriter(fs, Encoding.UTF8);
                    w.WriteLine("Tất cả");
                    w.Flush();
                    for (int i = 0; i <= 2; i++)
                    {
                        w.WriteLine("Khoa ?");
                        w.Flush();
                    }
                    w.Close();
                }
            }
        }
        /// <summary>
        /// Replaces T_TONGCHI in each baocao_his row with a total summed from HIS payment details.
        /// conn_bhyt stays open for the whole loop, while conn is opened and closed once per row.
        /// </summary>
        public void tinhtongsautru()
        {
            string connection_bhyt = string.Format("Server={0};Database={1};User ID={2};Password={3};", txt_server_130.Text, cbo_data_130.Text, txt_username_130.Text, txt_password_130.Text);
            if (cbo_phien_ban_his.Text == "Khác")
            {
                connection_bhyt = string.Format("Data Source={0};Initial Catalog={3};User ID={1};Password={2};", txt_server_his.Text, txt_username_his.Text, txt_password_his.Text, cbo_data_his.Text);
            }
            SqlConnection conn_bhyt = new SqlConnection(connection_bhyt);

            string connectionString = String.Format("Server={0};Database={1};User ID={2};Password={3};", txt_server_his.Text, cbo_data_his.Text, txt_username_his.Text, txt_password_his.Text);
            SqlConnection conn = new SqlConnection(connectionString);
            string qry_baocao = "SELECT * FROM baocao_his";
                conn_bhyt.Open();
            SqlDataAdapter adapter_baocao = new SqlDataAdapter(qry_baocao, conn_bhyt);
            DataTable dt_baocao = new DataTable();
            adapter_baocao.Fill(dt_baocao);

            foreach (DataRow row in dt_baocao.Rows)
            {
                string Tong_Tien = "";
                string makcb = row["MA_BN"].ToString();
                string stt = row["stt"].ToString();
                // Sums three payment columns over receipts of this visit that have a non-zero
                // insurance amount. With no matching rows, SUM gives NULL, which reads as "", and
                // that row is left unchanged.
                string qry_tongsautru = "SELECT SUM(t_bhtt+t_bncct+t_bntt) tongsautru FROM thanhtoanct WHERE sophieu in (SELECT sophieu FROM thanhtoan WHERE makcb = '" + sql_text(makcb) + "' AND tienbh <> 0)";
                SqlCommand cmd_tong = new SqlCommand(qry_tongsautru, conn);

                try
                {
                    // Holding Ctrl shows each row's query before it runs, and can copy it.
                    if (ModifierKeys == Keys.Control)
                    {
                        if (MessageBox.Show(qry_tongsautru, "OK để copy CODE PTTT", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Clipboard.SetText(qry_tongsautru);
                        }
                    }
                    conn.Open();
                    SqlDataReader dreader_tongsautru = cmd_tong.ExecuteReader();
                    if (dreader_tongsautru.Read())
                    {
                        Tong_Tien = dreader_tongsautru["tongsautru"].ToString();
                    }
                    conn.Close();

                }

                catch (Exception ex)
                {
                    conn.Close();
                    MessageBox.Show(ex.Message, "Lỗi E3002");
                }

                if (Tong_Tien != "")
                {
                    try
                    {
                        // Parsing and printing again with the current culture normalises the
                        // number's text. The update matches on MA_BN, so every row sharing that
                        // code gets the same total.
                        string Tong_Tien_1 = Double.Parse(Tong_Tien).ToString();
                        SqlCommand cmd_update_1 = new SqlCommand("UPDATE baocao_his set T_TONGCHI = '" + sql_text(Tong_Tien_1) + "' WHERE MA_BN = '" + sql_text(makcb) + "'", conn_bhyt);
                        cmd_update_1.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(stt + ": " + Tong_Tien + " - " + ex.Message, "Lỗi dữ liệu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            conn_bhyt.Close();
        }

        /// <summary>
        /// Copies the current page source into richTextBox1 before Nap_xml_ra_table_bn runs.
        /// </summary>
        private async System.Threading.Tasks.Task getSource_To_gridview()
        {
            richTextBox1.Text = await browser.GetBrowser().MainFrame.GetSourceAsync();
            Nap_xml_ra_table_bn();
        }


        private void txt_ma_cskcb_TextChanged(object sender, EventArgs e)
        {

        }

        private void lbl_chon_cskcb_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Each ds_acc.txt line holds pipe-separated fields: name, user, password, facility code,
        /// HIS server, HIS version, HIS password and HIS database. Every line whose first field
        /// matches the combo text is applied in turn. When a line has too few fields, the catch
        /// keeps the fields already copied.
        /// </summary>
        private void cbo_ds_cskcb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string path_ds_acc = Folder_Path + "\\ds_acc.txt";
                string[] dulieu_ds_acc = System.IO.File.ReadAllLines(path_ds_acc);
                int arr_ds_count = dulieu_ds_acc.Length;
                for (int i = 0; i <= arr_ds_count - 1; i++)
                {
                    string dong_acc = dulieu_ds_acc[i];
                    string[] truong_acc = dong_acc.Split(new Char[] { '|' });
                    if (cbo_ds_cskcb.Text == truong_acc[0])
                    {
                        txt_username_gdbh.Text = truong_acc[1];
                        txt_user.Text = truong_acc[1];
                        txt_password_gdbh.Text = truong_acc[2];
                        txt_password.Text = truong_acc[2];
                        try
                        {
                            txt_ma_cskcb.Text = truong_acc[3];
                        }
                        catch
                        {
                        }

                        tabControl.SelectedIndex = 0;
                        try
                        {
                            txt_server_his.Text = truong_acc[4];
                            cbo_phien_ban_his.Text = truong_acc[5];
                            txt_password_his.Text = truong_acc[6];
                            cbo_data_his.Text = truong_acc[7];
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch { }
            // The title is set even when the file could not be read.
            this.Text = "GĐBHYT - " + txt_ma_cskcb.Text;
        }
        /// <summary>
        /// A change in the captcha text enables login. With auto mode and a user name, the UI
        /// thread waits half a second, handles pending messages and then clicks login.
        /// </summary>
        private void rich_captcha_TextChanged(object sender, EventArgs e)
        {
            btn_dang_nhap.Enabled = true;
            if (checkBox_Auto.Checked && txt_user.Text != "")
            {
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                btn_dang_nhap.PerformClick();
            }
        }

        private void btn_dang_nhap_Click(object sender, EventArgs e)
        {
            Set_ACC();
        }

        /// <summary>
        /// The base64 data of the Captcha_IMG picture in the browser's page, "" when the page has none.
        /// </summary>
        public string get_captcha_base64()
        {
            var doc = new HtmlAgilityPack.HtmlDocument();
            // Result blocks the UI thread until the browser returns the page source.
            doc.LoadHtml(browser.GetBrowser().MainFrame.GetSourceAsync().Result);
            string src = doc.GetElementbyId("Captcha_IMG")?.GetAttributeValue("src", "") ?? "";
            // The 7 skips the "base64," marker, so a src of "data:image/png;base64,XYZ" gives
            // "XYZ". A src without the marker gives "".
            int vi_tri = src.IndexOf("base64,");
            return vi_tri == -1 ? "" : src.Substring(vi_tri + 7);
        }

        private void txt_capcha_base64_TextChanged(object sender, EventArgs e)
        {
            // Data that is not a picture leaves the box empty.
            try
            {
                pictureBox1.Image = System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(txt_capcha_base64.Text)));
            }
            catch
            {
                pictureBox1.Image = null;
            }
        }

        private void button_refresh_Click(object sender, EventArgs e)
        {
            txt_capcha_base64.Text = get_captcha_base64();
        }

        private void richTextBox_Captcha_MouseClick(object sender, MouseEventArgs e)
        {
            // The typed captcha is selected, so that the next one typed replaces it.
            richTextBox_Captcha.SelectAll();
        }

        private void cbo_ds_cskcb_TextChanged(object sender, EventArgs e)
        {
        }

        private void label36_Click(object sender, EventArgs e)
        {
        }

        private void label38_Click(object sender, EventArgs e)
        {
        }

        private void label39_Click(object sender, EventArgs e)
        {
        }

        private void label40_Click(object sender, EventArgs e)
        {
        }

        private void lbl_id_TextChanged(object sender, EventArgs e)
        {
        }

        private void txt_url_add_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ctrl+click only shows the captcha group. Otherwise the page load starts without being
        /// awaited, so this handler returns before richTextBox1 is filled.
        /// </summary>
        private void btn_nap_xml_Click(object sender, EventArgs e)
        {
            if(ModifierKeys == Keys.Control)
            {
                groupBox_captcha.Visible = true;
            }
            else
            {
                richTextBox1.Text = "";
                getSource_To_gridview();
            }
        }

        /// <summary>
        /// Clicks a pager element of the page by its id. For example, address_code 1 and index 3
        /// click "gvDanhSachHoSo_DXPagerBottom_PSP_DXI3_T". With address_code 2, index 5 clicks
        /// element 4 instead of 5. Any exception from the call is ignored.
        /// </summary>
        private void cbo_so_hs_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_id.Text = address_code.ToString();
            string id_download_hs = "gvDanhSachHoSo_DXPagerBottom_PSP_DXI";
            if (address_code == 2)
            {
                id_download_hs = "gvDanhSachBHYT7980_DXPagerBottom_PSP_DXI";
            }
            if (address_code == 1)
            {
                id_download_hs = "gvDanhSachHoSo_DXPagerBottom_PSP_DXI";
            }
            try
            {
                if (cbo_so_hs.SelectedIndex == 0)
                {
                    browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync("document.getElementById('" + id_download_hs + "0_T').click()", "about:blank");
                }
                if (cbo_so_hs.SelectedIndex == 1)
                {
                    browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync("document.getElementById('" + id_download_hs + "1_T').click()", "about:blank");
                }
                if (cbo_so_hs.SelectedIndex == 2)
                {
                    browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync("document.getElementById('" + id_download_hs + "2_T').click()", "about:blank");
                }
                if (cbo_so_hs.SelectedIndex == 3)
                {
                    browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync("document.getElementById('" + id_download_hs + "3_T').click()", "about:blank");
                }
                if (cbo_so_hs.SelectedIndex == 4)
                {
                    browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync("document.getElementById('" + id_download_hs + "4_T').click()", "about:blank");
                }
                if (cbo_so_hs.SelectedIndex == 5)
                {
                    if (address_code == 2)
                    {
                        browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync("document.getElementById('" + id_download_hs + "4_T').click()", "about:blank");
                    }
                    else
                    {
                        browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync("document.getElementById('" + id_download_hs + "5_T').click()", "about:blank");
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Clicking this button does nothing.
        /// </summary>
        private void btn_check_Click(object sender, EventArgs e)
        {
        }

    }
}
