using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Cong_GDBHYT.Tests
{
    /// <summary>Reconciling the HIS list with the portal list: Thực hiện, the row-header locate and Kiểm tra.</summary>
    public class DoiChieuTests
    {
        /// <summary>The portal list read from the start (all pages, or page 1), and the HIS data behind it.</summary>
        static Phien hai_danh_sach(bool tat_ca_trang = true)
        {
            // Settings and HIS rows are written before Main_Form is created, so the form reads
            // them at start.
            var p = new Phien(x => { x.CauHinh(); x.HIS(); });
            p.MoTrang("/DanhSachHSKCB/Index");
            p.F<CheckBox>("chk_tu_dong_nap").Checked = tat_ca_trang;
            // Fills GridView_Web from the portal pages; the HIS grid stays empty until a later
            // load.
            p.Bam("btn_nap_xml_Click");
            p.F<TabControl>("tabControl").SelectedIndex = 1;
            return p;
        }

        /// <summary>
        /// Sets the payment-date range to days tu to den of March 2024, the month every fixture
        /// patient in Phien.HIS falls in.
        /// </summary>
        static void khoang_ngay(Phien p, int tu, int den)
        {
            p.F<DateTimePicker>("ngay_tt_tu").Value = new DateTime(2024, 3, tu);
            p.F<DateTimePicker>("ngay_tt_den").Value = new DateTime(2024, 3, den);
        }

        /// <summary>
        /// Each row names a check kind, the grid and column to read, and the patients expected to
        /// remain, sorted and comma-joined. Only the extra-on-portal case reads GridView_Web.
        /// </summary>
        [Theory]
        [InlineData("XML gửi thiếu", "GridView_HIS", "mabn", "BN900,BN901")]
        [InlineData("XML lệch ngày vào", "GridView_HIS", "mabn", "BN024")]
        [InlineData("Kiểm tra lệch tổng tiền", "GridView_HIS", "mabn", "BN021")]
        [InlineData("Kiểm tra lệch tiền BHTT", "GridView_HIS", "mabn", "BN022")]
        [InlineData("Kiểm tra lệch tiền BNTT", "GridView_HIS", "mabn", "BN023")]
        [InlineData("Kiểm tra lệch mã bệnh", "GridView_HIS", "mabn", "BN025")]
        [InlineData("XML gửi thừa", "GridView_Web", "trangthaiky", "BN800")]
        public void thuc_hien_giu_lai_ho_so_lech(string loai, string luoi, string cot, string con_lai)
        {
            using (var p = hai_danh_sach())
            {
                khoang_ngay(p, 1, 12);
                p.F<ComboBox>("Loai_kt").Text = loai;
                // No HIS load comes before Lọc here, yet GridView_HIS is asserted to hold rows, so
                // Lọc fills it before filtering.
                p.Bam("btn_loc_Click");
                Assert.Equal(con_lai, string.Join(",", p.Cot(luoi, cot).OrderBy(m => m)));
                // 27 is every HIS patient from 1 to 12 March: BN001 to BN020 on days 1 to 5 and
                // the seven others on days 10 to 12.
                Assert.Equal("Đang kiểm tra hồ sơ thứ 27", p.F<Label>("lbl_kiem_tra_hs").Text);
                // Both totals follow the filtered grids, not the counts that were loaded.
                Assert.Equal(p.Cot("GridView_HIS", "mabn").Count.ToString(), p.F<TextBox>("Tong_BN").Text);
                Assert.Equal(p.Cot("GridView_Web", "trangthaiky").Count.ToString(), p.F<TextBox>("txt_tong_bn_gd").Text);
            }
        }

        [Fact]
        public void gui_nhieu_lan_khong_nap_lai_his_va_dem_so_ho_so()
        {
            using (var p = hai_danh_sach())
            {
                p.F<ComboBox>("Loai_kt").Text = "HS gửi nhiều lần";
                p.Bam("btn_loc_Click");
                // BN020 is on the portal twice, and the count label shows how many such rows
                // remain.
                Assert.Equal(new[] { "BN020", "BN020" }, p.Cot("GridView_Web", "trangthaiky"));
                Assert.Equal("2", p.F<Label>("lbl_kt_trung_noi").Text);
                // This check works on the portal list alone: no dates are set, the HIS grid stays
                // empty and no empty-range message appears.
                Assert.Empty(p.Cot("GridView_HIS", "mabn"));
                Assert.DoesNotContain(p.HopThoai, h => h.Contains("Không có bệnh nhân"));
            }
        }

        [Fact]
        public void copy_dsbn_sau_khi_loc_chep_ca_mot_ho_so_lech()
        {
            using (var p = hai_danh_sach())
            {
                // Removing KCB901 after start leaves KCB900 as the only HIS patient the portal
                // lacks.
                p.Sql("HIS_BV", "DELETE FROM dangky WHERE makcb = 'KCB901'");
                khoang_ngay(p, 1, 12);
                p.F<ComboBox>("Loai_kt").Text = "XML gửi thiếu";
                p.Bam("btn_loc_Click");
                p.Bam("btn_copy_Click");
                // The copy joins the KCB codes of the remaining HIS rows, each followed by a
                // semicolon.
                Assert.Equal("KCB900;", Clipboard.GetText());
                Assert.Equal("THÔNG BÁO: Đã copy danh sách 1 bệnh nhân. Bạn hãy Paste vào HIS và xuất lại", p.HopThoai.Last());
            }
        }

        [Fact]
        public void bam_dau_dong_chon_ho_so_cung_ma_ben_kia()
        {
            using (var p = hai_danh_sach())
            {
                khoang_ngay(p, 1, 12);
                p.Bam("btn_nap_his_Click");
                int dong_his = p.Cot("GridView_HIS", "mabn").IndexOf("BN017");
                // Column index -1 is the row header, as a real header click reports it.
                p.Goi("GridView_HIS_RowHeaderMouseClick", p.Form, new DataGridViewCellMouseEventArgs(-1, dong_his, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                var web = p.F<DataGridView>("GridView_Web");
                // Exactly one portal row is selected, and it is scrolled to the top of the view.
                Assert.Equal(new[] { 16 }, web.SelectedRows.Cast<DataGridViewRow>().Select(d => d.Index));
                Assert.Equal(16, web.FirstDisplayedScrollingRowIndex);

                p.Goi("GridView_Web_RowHeaderMouseClick", p.Form, new DataGridViewCellMouseEventArgs(-1, 22, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                var his = p.F<DataGridView>("GridView_HIS");
                // The reverse click, on portal row 22, must select the HIS row of BN023 and scroll
                // it to the top.
                Assert.Equal(new[] { "BN023" }, his.SelectedRows.Cast<DataGridViewRow>().Select(d => p.O("GridView_HIS", d.Index, "mabn")));
                Assert.Equal(his.SelectedRows[0].Index, his.FirstDisplayedScrollingRowIndex);
            }
        }

        [Fact]
        public void kiem_tra_khop_gui_giam_dinh()
        {
            // Only the first portal page is read, and the HIS dates stay at the form's defaults.
            using (var p = hai_danh_sach(false))
            {
                p.Bam("btn_nap_his_Click");
                p.Bam("btn_check_Click_1");
                // The second-to-last message is the match question; the timer answers Yes/No boxes
                // with Yes, so the send scripts then run.
                Assert.Equal("THÔNG BÁO: Chúc mừng bạn. Số liệu của bạn đã khớp! Bạn có muốn gửi giám định không?", p.HopThoai[p.HopThoai.Count - 2]);
                Assert.EndsWith(string.Join("\n",
                    "SCRIPT document.getElementById('gvDanhSachHoSo_DXSelAllBtn0_D').click()",
                    "SCRIPT document.getElementById('btnDeNghiTT').click()",
                    "SCRIPT document.getElementById('btnDongYGuiDeNghiTT').click()"), p.TrinhDuyet.Replace("\r", "").TrimEnd());
                // After sending, the portal grid is cleared.
                Assert.Empty(p.Cot("GridView_Web", "trangthaiky"));
            }
        }

        [Fact]
        public void kiem_tra_lech_bao_tung_loai()
        {
            using (var p = hai_danh_sach(false))
            {
                khoang_ngay(p, 1, 12);
                p.Bam("btn_nap_his_Click");
                p.Bam("btn_check_Click_1");
                // The Yes answer makes the check reload, and the range start moves to 2 March.
                Assert.Equal("THÔNG BÁO: Lệch bệnh nhân. Bạn có muốn nạp lại không?", p.HopThoai[p.HopThoai.Count - 2]);
                Assert.Equal("02/03/2024", p.F<DateTimePicker>("ngay_tt_tu").Text);
                // 23 is the 27 patients less the four paid on 1 March (BN001, BN006, BN011,
                // BN016), so the counts still differ.
                Assert.Equal("23", p.F<TextBox>("Tong_BN").Text);
                Assert.Equal("THÔNG BÁO: Lệch tổng số bệnh nhân!", p.HopThoai.Last());

                khoang_ngay(p, 1, 5);
                // Adding 1000 to one HIS BHTT within days 1 to 5 is reported as a BHTT mismatch.
                p.Sql("HIS_BV", "UPDATE thanhtoanrv SET bhtt = bhtt + 1000 WHERE makcb = 'KCB001'");
                p.Bam("btn_nap_his_Click");
                p.Bam("btn_check_Click_1");
                Assert.Equal("THÔNG BÁO: Lệch tổng tiền bảo hiểm thanh toán!", p.HopThoai.Last());

                // KCB001's BHTT change stays in place; adding 1000 to KCB002's total makes the
                // total-amount message the last one shown.
                p.Sql("HIS_BV", "UPDATE thanhtoanrv SET tongsautru = tongsautru + 1000 WHERE makcb = 'KCB002'");
                p.Bam("btn_nap_his_Click");
                p.Bam("btn_check_Click_1");
                Assert.Equal("THÔNG BÁO: Lệch tổng tiền!", p.HopThoai.Last());
                // No send script is printed in these mismatch runs.
                Assert.DoesNotContain("btnDeNghiTT", p.TrinhDuyet);
            }
        }
    }
}
