/*
 * Tests of the HIS side of the form: the patient list loaded from the HIS database by version,
 * date kind, treatment kind and department, the 3360 sources in the configuration database or an
 * Excel file, Excel export, the row tools and patient search. Each Phien writes the settings and
 * the 27 patients of Phien.HIS before Main_Form exists. The test then sets the second tab's
 * controls and presses a handler. Expected rows come from the fixture: patient i up to 20 is paid
 * on day 1+(i-1)%5 of March, costs 100000+10000·i with 80 percent paid by insurance, and sits in
 * K02 when i is even, K01 when odd.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MiniExcelLibs;
using Xunit;

namespace Cong_GDBHYT.Tests
{
    /// <summary>The HIS patient list: Nạp DSBN by version and kind, Nạp 3360, Excel, and the row tools.</summary>
    public class HisTests
    {
        /// <summary>
        /// Extra setup runs after CauHinh and HIS but still before the form starts, so rows it
        /// deletes or adds are what the form sees from the start.
        /// </summary>
        static Phien mo(string phien_ban = "3.0", Action<Phien> them = null) => new Phien(x => { x.CauHinh(phien_ban); x.HIS(); them?.Invoke(x); });

        static void nap(Phien p, int tu, int den)
        {
            // Every load selects the second tab first, then sets the date pickers before Nạp DSBN
            // reads them.
            p.F<TabControl>("tabControl").SelectedIndex = 1;
            p.F<DateTimePicker>("ngay_tt_tu").Value = new DateTime(2024, 3, tu);
            p.F<DateTimePicker>("ngay_tt_den").Value = new DateTime(2024, 3, den);
            p.Bam("btn_nap_his_Click");
        }

        /// <summary>The same load on a machine whose culture puts the month first.</summary>
        static void nap_thang_truoc(Phien p, int tu, int den)
        {
            CultureInfo cu = Thread.CurrentThread.CurrentCulture;
            // en-US writes dates month first; the tests that use this expect the same rows as the
            // load under the default culture, so the range must not depend on the culture's date
            // order.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                nap(p, tu, den);
            }
            finally
            {
                // Restored in finally so a failed load does not leave later tests on en-US.
                Thread.CurrentThread.CurrentCulture = cu;
            }
        }

        /// <summary>
        /// For example, bn(2, 4) gives BN002 and BN004.
        /// </summary>
        static string[] bn(params int[] so) => so.Select(i => "BN" + i.ToString("000")).ToArray();

        /// <summary>
        /// Grid order is not asserted, so codes are compared sorted.
        /// </summary>
        static List<string> sap_xep(Phien p, string cot) => p.Cot("GridView_HIS", cot).OrderBy(x => x).ToList();

        [Fact]
        public void nap_dsbn_his_30_theo_ngay_thanh_toan()
        {
            using (var p = mo())
            {
                nap(p, 1, 5);
                // 1 to 5 March holds exactly BN001 to BN020; BN021 onwards are paid on days 10 to
                // 12.
                Assert.Equal(bn(Enumerable.Range(1, 20).ToArray()), sap_xep(p, "mabn"));
                int dong = p.Cot("GridView_HIS", "mabn").IndexOf("BN007");
                Assert.Equal("KCB007", p.O("GridView_HIS", dong, "MA_BN"));
                Assert.Equal("HC4797900000007", p.O("GridView_HIS", dong, "MA_THE"));
                // BN007 is paid on day 1+6%5 = 2 and entered at 08:07, the minute being its
                // number.
                Assert.Equal("02/03/2024 08:07", p.O("GridView_HIS", dong, "NGAY_VAO"));
                Assert.Equal("02/03/2024 10:00", p.O("GridView_HIS", dong, "NGAY_RA"));
                Assert.Equal("Khoa Nội", p.O("GridView_HIS", dong, "MA_KHOA"));
                // 34000 is BN007's total of 170000 less the 136000 insurance pays.
                Assert.Equal("34000", p.O("GridView_HIS", dong, "T_BNTT"));
                Assert.Equal("20", p.F<TextBox>("Tong_BN").Text);
                // The sum over i = 1..20 of 100000+10000·i is 2000000+10000·210 = 4100000, shown
                // with dot thousands and comma decimals; BHTT is 80 percent of it and BNTT the
                // rest.
                Assert.Equal("4.100.000,00", p.F<TextBox>("tongtien").Text);
                Assert.Equal("3.280.000,00", p.F<TextBox>("Tong_BHTT").Text);
                Assert.Equal("820.000,00", p.F<TextBox>("Tong_BNTT").Text);
                // A successful load enables Lọc.
                Assert.True(p.F<Button>("btn_loc").Enabled);
            }
        }

        [Fact]
        public void nap_dsbn_his_30_noi_tru_co_ra_vien_ngoai_tru_khong()
        {
            // Deleting the discharge rows of KCB002 and KCB004 makes them the only patients
            // expected under Ngoại trú.
            using (var p = mo("3.0", x => x.Sql("HIS_BV", "DELETE FROM ravien WHERE makcb IN ('KCB002', 'KCB004')")))
            {
                p.F<ComboBox>("cbo_dang_dt").Text = "Ngoại trú";
                nap(p, 1, 5);
                Assert.Equal(bn(2, 4), sap_xep(p, "mabn"));
                // 120000+140000 = 260000.
                Assert.Equal("260.000,00", p.F<TextBox>("tongtien").Text);
                p.F<ComboBox>("cbo_dang_dt").Text = "Nội trú";
                nap(p, 1, 5);
                Assert.Equal(bn(Enumerable.Range(1, 20).Except(new[] { 2, 4 }).ToArray()), sap_xep(p, "mabn"));
                Assert.Equal("18", p.F<TextBox>("Tong_BN").Text);
                // 4100000 less the two outpatients' 260000.
                Assert.Equal("3.840.000,00", p.F<TextBox>("tongtien").Text);
            }
        }

        [Fact]
        public void nap_dsbn_his_30_theo_ngay_dkrv_ngay_dang_ky_va_ra_vien_noi_tru()
        {
            // KCB025 gets an inpatient discharge on 11 March, a day before its ordinary discharge
            // on the 12th.
            using (var p = mo("3.0", x => x.Sql("HIS_BV", "INSERT INTO raviennt VALUES ('RVNT25', 'KCB025', '2024-03-11 00:00:00', '2024-03-11 15:00:00')")))
            {
                p.F<ComboBox>("cbo_kieu_ngay").Text = "Ngày ĐKRV";
                nap(p, 1, 5);
                Assert.Equal(bn(Enumerable.Range(1, 20).ToArray()), sap_xep(p, "mabn"));
                int dong = p.Cot("GridView_HIS", "mabn").IndexOf("BN007");
                // This date kind shows NGAY_VAO in another format, with no leading zero on the
                // hour, so only its start is compared.
                Assert.StartsWith("02/03/2024 8:07", p.O("GridView_HIS", dong, "NGAY_VAO"));
                Assert.Equal("Khoa Nội", p.O("GridView_HIS", dong, "MA_KHOA"));

                p.F<ComboBox>("cbo_kieu_ngay").Text = "Ngày đăng ký";
                // Registration dates equal payment dates in the fixture, so 10 to 11 March gives
                // the four patients dated the 10th and 11th.
                nap(p, 10, 11);
                Assert.Equal(bn(21, 22, 23, 24), sap_xep(p, "mabn"));
                Assert.StartsWith("11/03/2024 8:23", p.O("GridView_HIS", p.Cot("GridView_HIS", "mabn").IndexOf("BN023"), "NGAY_VAO"));

                p.F<ComboBox>("cbo_kieu_ngay").Text = "Ra viện Ng.trú";
                nap(p, 10, 12);
                // BN900 and BN901 are also dated 12 March but are not expected under this date
                // kind.
                Assert.Equal(bn(21, 22, 23, 24, 25), sap_xep(p, "mabn"));
                dong = p.Cot("GridView_HIS", "mabn").IndexOf("BN025");
                // NGAY_RA comes from the raviennt row (11 March), not from ravien (12 March).
                Assert.StartsWith("11/03/2024", p.O("GridView_HIS", dong, "NGAY_RA"));
                // BN025's total is 100000+10000·25.
                Assert.Equal("350000", p.O("GridView_HIS", dong, "T_TONGCHI"));
                Assert.Equal("5", p.F<TextBox>("Tong_BN").Text);
            }
        }

        [Fact]
        public void nap_dsbn_mot_khoa_hoac_tat_ca_khoa()
        {
            using (var p = mo())
            {
                // ds_khoa.txt is written in the working folder before the page is opened and the
                // tab selected, and the box then lists its lines in order.
                File.WriteAllLines(Path.Combine(p.ThuMuc, "ds_khoa.txt"), new[] { "Tất cả", "Khoa Ngoại", "Khoa Sản" });
                p.MoTrang("/DanhSachHSKCB/Index");
                p.F<TabControl>("tabControl").SelectedIndex = 1;
                Assert.Equal(new[] { "Tất cả", "Khoa Ngoại", "Khoa Sản" }, p.F<ComboBox>("khoa_tt").Items.Cast<string>());
                p.F<ComboBox>("khoa_tt").Text = "Tất cả";
                nap(p, 1, 5);
                // With Tất cả, the expected rows are the even numbers, the patients Phien.HIS
                // places in K02.
                Assert.Equal(bn(2, 4, 6, 8, 10, 12, 14, 16, 18, 20), sap_xep(p, "mabn"));
                p.F<ComboBox>("khoa_tt").Text = "Nội";
                nap(p, 10, 12);
                // Nội matches Khoa Nội, the odd numbers dated 10 to 12 March; BN901 is patient 27.
                Assert.Equal(bn(21, 23, 25, 901), sap_xep(p, "mabn"));
            }
        }

        [Fact]
        public void chua_co_ds_khoa_thi_bao_va_ghi_mau()
        {
            using (var p = mo())
            {
                p.MoTrang("/DanhSachHSKCB/Index");
                p.F<TabControl>("tabControl").SelectedIndex = 1;
                // Without ds_khoa.txt a message is shown, a template with one Tất cả line and
                // three placeholder lines is written, and the box stays empty.
                Assert.Equal("Thông báo: Lỗi nạp danh sách khoa. Thông tin file ds_khoa.txt trống. Đề nghị nhập bổ sung", p.HopThoai.Last());
                Assert.Equal(new[] { "Tất cả", "Khoa ?", "Khoa ?", "Khoa ?" }, File.ReadAllLines(Path.Combine(p.ThuMuc, "ds_khoa.txt")));
                Assert.Empty(p.F<ComboBox>("khoa_tt").Items);
            }
        }

        [Fact]
        public void nap_dsbn_his_60_noi_tru()
        {
            using (var p = mo("6.0"))
            {
                // The expected inpatients are the numbers divisible by 3, the ones Phien.HIS flags
                // with 1.
                p.F<ComboBox>("cbo_dang_dt").Text = "Nội trú";
                nap(p, 1, 5);
                Assert.Equal(bn(3, 6, 9, 12, 15, 18), sap_xep(p, "mabn"));
                int dong = p.Cot("GridView_HIS", "mabn").IndexOf("BN009");
                Assert.Equal("HC4797900000009", p.O("GridView_HIS", dong, "MA_THE"));
                // For BN009 the day is 1+8%5 = 4, the time 08:09 and the total 190000.
                Assert.Equal("04/03/2024 08:09", p.O("GridView_HIS", dong, "NGAY_VAO"));
                Assert.Equal("190000", p.O("GridView_HIS", dong, "T_TONGCHI"));
                Assert.Equal("6", p.F<TextBox>("Tong_BN").Text);
                // No ds_khoa.txt exists here, so the choices are added straight to the box.
                p.F<ComboBox>("khoa_tt").Items.AddRange(new object[] { "Tất cả", "Khoa Ngoại" });
                p.F<ComboBox>("khoa_tt").Text = "Tất cả";
                nap(p, 1, 5);
                // With Tất cả, only the even inpatients remain: 6, 12 and 18.
                Assert.Equal(bn(6, 12, 18), sap_xep(p, "mabn"));
            }
        }

        [Fact]
        public void nap_dsbn_his_khac_doc_xml_3360()
        {
            using (var p = mo("Khác", x =>
            {
                // Pointing DATA_HIS at CAUHINH_BV makes the HIS load read the configuration
                // database, where the xml_3360 rows are added.
                x.Sql("CAUHINH_BV", "UPDATE CAUHINH SET cau_hinh = 'CAUHINH_BV' WHERE ten_cau_hinh = 'DATA_HIS'");
                x.Sql("CAUHINH_BV", "INSERT INTO xml_3360 VALUES ('LK1', 'HC4797900000001', 'Lê Văn Một', '202403020715', '202403031630', 250000, 200000, 'K01');"
                    + "INSERT INTO xml_3360 VALUES ('LK2', 'HC4797900000002', 'Lê Văn Hai', '202403060715', '202403071630', 90000, 72000, 'K02')");
            }))
            {
                // Version Khác checks this box at start; the next test leaves it checked and reads
                // DS_3360 instead of xml_3360.
                p.F<CheckBox>("chk_nap3360").Checked = false;
                nap(p, 1, 5);
                // LK1 is discharged on 3 March, while LK2's dates of 6 and 7 March fall outside
                // the range.
                Assert.Equal(new[] { "LK1" }, p.Cot("GridView_HIS", "mabn"));
                // The stored yyyyMMddHHmm text is shown as dd/MM/yyyy HH:mm.
                Assert.Equal("02/03/2024 07:15", p.O("GridView_HIS", 0, "NGAY_VAO"));
                Assert.Equal("03/03/2024 16:30", p.O("GridView_HIS", 0, "NGAY_RA"));
                Assert.Equal("K01", p.O("GridView_HIS", 0, "MA_KHOA"));
                // 250000 less 200000.
                Assert.Equal("50.000,00", p.F<TextBox>("Tong_BNTT").Text);
                nap_thang_truoc(p, 1, 5);
                Assert.Equal(new[] { "LK1" }, p.Cot("GridView_HIS", "mabn"));
            }
        }

        [Fact]
        public void nap_3360_doc_ds_3360_cua_csdl_cau_hinh()
        {
            using (var p = mo("Khác", x => x.Sql("CAUHINH_BV",
                "INSERT INTO DS_3360 (stt, ma_bn, ma_the, ho_ten, ngay_vao, ngay_ra, t_tongchi, t_bhtt, t_bntt) VALUES (1, 'BN001', 'HC4797900000001', 'A', '202403010800', '202403011000', 110000, 88000, 22000);"
                + "INSERT INTO DS_3360 (stt, ma_bn, ma_the, ho_ten, ngay_vao, ngay_ra, t_tongchi, t_bhtt, t_bntt) VALUES (2, 'BN002', 'HC4797900000002', 'B', '202403050800', '202403052330', 120000, 96000, 24000);"
                + "INSERT INTO DS_3360 (stt, ma_bn, ma_the, ho_ten, ngay_vao, ngay_ra, t_tongchi, t_bhtt, t_bntt) VALUES (3, 'BN003', 'HC4797900000003', 'C', '202403050800', '202403060100', 130000, 104000, 26000)")))
            {
                // chk_nap3360 stays checked as version Khác leaves it, so this load reads DS_3360.
                nap(p, 1, 5);
                // BN003 is discharged at 01:00 on 6 March, after the range, while BN002 leaving at
                // 23:30 on the 5th still counts.
                Assert.Equal(new[] { "BN001", "BN002" }, p.Cot("GridView_HIS", "mabn"));
                Assert.Equal(new[] { "BN001", "BN002" }, p.Cot("GridView_HIS", "MA_BN"));
                // In this path NGAY_RA keeps the yyyy-MM-dd HH:mm:ss form.
                Assert.Equal("2024-03-05 23:30:00", p.O("GridView_HIS", 1, "NGAY_RA"));
                Assert.Equal("HC4797900000002", p.O("GridView_HIS", 1, "MA_THE"));
                Assert.Equal("B", p.O("GridView_HIS", 1, "HO_TEN"));
                Assert.Equal("2", p.F<TextBox>("Tong_BN").Text);
                // 110000+120000, and below 88000+96000.
                Assert.Equal("230.000,00", p.F<TextBox>("tongtien").Text);
                Assert.Equal("184.000,00", p.F<TextBox>("Tong_BHTT").Text);
                nap_thang_truoc(p, 1, 5);
                Assert.Equal(new[] { "BN001", "BN002" }, p.Cot("GridView_HIS", "mabn"));
            }
        }

        [Fact]
        public void tinh_lai_tong_tien_tu_phieu_thanh_toan()
        {
            // KCB001 gets two payment slips: P1 with two detail rows and P2 with one.
            using (var p = mo("3.0", x => x.Sql("HIS_BV", "INSERT INTO thanhtoan VALUES ('P1', 'KCB001', 88000); INSERT INTO thanhtoan VALUES ('P2', 'KCB001', 0);"
                + "INSERT INTO thanhtoanct VALUES ('P1', 50000, 10000, 5000); INSERT INTO thanhtoanct VALUES ('P1', 1000, 0, 0); INSERT INTO thanhtoanct VALUES ('P2', 7000, 0, 0)")))
            {
                p.F<CheckBox>("chk_tinh_lai_tong_tien").Checked = true;
                nap(p, 1, 1);
                int dong = p.Cot("GridView_HIS", "mabn").IndexOf("BN001");
                // Only BN001 is recomputed from its slips; BN006, which has none, keeps its
                // fixture total of 100000+60000.
                Assert.Equal("66000", p.O("GridView_HIS", dong, "T_TONGCHI"));
                Assert.Equal("160000", p.O("GridView_HIS", p.Cot("GridView_HIS", "mabn").IndexOf("BN006"), "T_TONGCHI"));
                // The 1 March patients are BN001, BN006, BN011 and BN016:
                // 66000+160000+210000+260000 = 696000, against 740000 without the recomputation.
                Assert.Equal("696.000,00", p.F<TextBox>("tongtien").Text);
            }
        }

        [Fact]
        public void khoang_ngay_khong_co_benh_nhan()
        {
            using (var p = mo())
            {
                // No fixture patient is paid after 12 March.
                nap(p, 20, 25);
                Assert.Equal("Thông báo: Không có bệnh nhân ra viện trong khoảng thời gian bạn chọn", p.HopThoai.Last());
                Assert.Empty(p.Cot("GridView_HIS", "mabn"));
                Assert.Equal("0", p.F<TextBox>("Tong_BN").Text);
            }
        }

        [Fact]
        public void nap_excel_3360_va_doi_ngay()
        {
            using (var p = mo())
            {
                string tep = Path.Combine(p.ThuMuc, "3360.xlsx");
                // Two rows in the column layout of the HIS grid, with T_BNTT left at 0.
                MiniExcel.SaveAs(tep, new[]
                {
                    new Dictionary<string, object> { ["stt"] = "1", ["MA_BN"] = "KCB001", ["MA_THE"] = "HC4797900000001", ["mabn"] = "BN001", ["HO_TEN"] = "A", ["NGAY_VAO"] = "202403010801", ["NGAY_RA"] = "202403011000", ["T_TONGCHI"] = "110000", ["T_BHTT"] = "88000", ["T_BNTT"] = "0" },
                    new Dictionary<string, object> { ["stt"] = "2", ["MA_BN"] = "KCB002", ["MA_THE"] = "HC4797900000002", ["mabn"] = "BN002", ["HO_TEN"] = "B", ["NGAY_VAO"] = "202403020802", ["NGAY_RA"] = "202403021000", ["T_TONGCHI"] = "120000", ["T_BHTT"] = "96000", ["T_BNTT"] = "0" },
                });
                p.F<CheckBox>("chk_nap3360").Checked = true;
                // The timer types this path into the open dialog and presses Open.
                p.TepChon = tep;
                p.Bam("btn_nap_3360_Click");
                Assert.Equal(new[] { "BN001", "BN002" }, p.Cot("GridView_HIS", "mabn"));
                Assert.Equal("02/03/2024 08:02", p.O("GridView_HIS", 1, "NGAY_VAO"));
                // The file's 0 is not kept: 24000 is 120000 less 96000.
                Assert.Equal("24000", p.O("GridView_HIS", 1, "T_BNTT"));
                Assert.Equal("230.000,00", p.F<TextBox>("tongtien").Text);
                // 22000+24000.
                Assert.Equal("46.000,00", p.F<TextBox>("Tong_BNTT").Text);
            }
        }

        [Fact]
        public void xuat_excel_danh_sach_dang_hien()
        {
            using (var p = mo())
            {
                // 1 March gives four patients, so four data rows are exported.
                nap(p, 1, 1);
                string tep = Path.Combine(p.ThuMuc, "xuat.xlsx");
                p.TepChon = tep;
                p.Bam("btn_xuat_excel_ds_Click");
                var dong = MiniExcel.Query(tep, useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
                // The export writes readable headers such as Mã BN and Tổng tiền, in grid order.
                Assert.Equal(p.Cot("GridView_HIS", "mabn"), dong.Select(d => d["Mã BN"].ToString()));
                Assert.Equal(p.Cot("GridView_HIS", "T_TONGCHI"), dong.Select(d => d["Tổng tiền"].ToString()));
                Assert.Equal(4, dong.Count);
                // No Kết quả column is written for this list.
                Assert.False(dong[0].ContainsKey("Kết quả"));
            }
        }

        [Fact]
        public void xoa_dong_copy_dsbn_va_xoa_du_lieu_web()
        {
            using (var p = mo())
            {
                nap(p, 1, 1);
                var luoi = p.F<DataGridView>("GridView_HIS");
                string ma_xoa = p.O("GridView_HIS", 1, "mabn");
                // Selecting only row 1 makes it the row the delete removes.
                luoi.ClearSelection();
                luoi.Rows[1].Selected = true;
                p.Bam("btn_xoa_dong_Click");
                Assert.DoesNotContain(ma_xoa, p.Cot("GridView_HIS", "mabn"));
                // The count drops from 4 to 3 with the row.
                Assert.Equal("3", p.F<TextBox>("Tong_BN").Text);
                p.Bam("btn_copy_Click");
                // The copy follows the grid after the delete: KCB codes, each with a trailing
                // semicolon.
                Assert.Equal(string.Join("", p.Cot("GridView_HIS", "MA_BN").Select(m => m + ";")), Clipboard.GetText());

                p.MoTrang("/DanhSachHSKCB/Index");
                p.Bam("btn_nap_xml_Click");
                // Clearing the portal grid also resets its count to 0.
                p.Bam("btn_clear_gridview_web_Click");
                Assert.Empty(p.Cot("GridView_Web", "trangthaiky"));
                Assert.Equal("0", p.F<TextBox>("txt_tong_bn_gd").Text);
            }
        }

        [Fact]
        public void tim_benh_nhan_theo_ma_kcb()
        {
            using (var p = mo())
            {
                p.F<TextBox>("txt_makcb").Text = "KCB012";
                p.Bam("btn_tim_bn_Click");
                Assert.Equal("BN012", p.F<TextBox>("txt_mabn").Text);
                Assert.Equal("HC4797900000012", p.F<TextBox>("txt_so_the").Text);
                Assert.Equal("Bệnh nhân 012", p.F<TextBox>("txt_hoten").Text);
                // 1950+12.
                Assert.Equal("1962", p.F<TextBox>("txt_namsinh").Text);
                // An unknown code gives a not-found message that names it.
                p.F<TextBox>("txt_makcb").Text = "KCB777";
                p.Bam("btn_tim_bn_Click");
                Assert.Equal("Thông báo: Không tìm thấy bệnh nhân có mã KCB KCB777", p.HopThoai.Last());
            }
        }
    }
}
