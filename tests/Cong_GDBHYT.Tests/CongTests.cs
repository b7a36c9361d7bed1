/*
 * xUnit facts that open portal pages in a Phien, press the form's handlers and check the form's
 * controls, grid cells and totals, the dialog texts in HopThoai, and the LOAD and SCRIPT lines in
 * TrinhDuyet. Each fact builds its own Phien with CauHinh applied and disposes it at the end.
 * Expected patient codes come from ma_bn, and lenh pulls values out of the browser lines.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Cong_GDBHYT.Tests
{
    /// <summary>The portal jobs, through the browser stand-in on the stubs/portal pages.</summary>
    public class CongTests
    {
        /// <summary>
        /// Both ends are inclusive and the number is padded to three digits, so ma_bn(1, 3) gives
        /// BN001, BN002, BN003.
        /// </summary>
        static string[] ma_bn(int tu, int den) => Enumerable.Range(tu, den - tu + 1).Select(i => "BN" + i.ToString("000")).ToArray();

        /// <summary>
        /// Returns the first capture group of every match, in the order of TrinhDuyet. A pattern
        /// without a group yields empty strings.
        /// </summary>
        static string[] lenh(Phien p, string mau) => Regex.Matches(p.TrinhDuyet, mau).Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

        [Fact]
        public void trang_theo_thu_tu_tai_va_dia_chi()
        {
            using (var p = new Phien(x => x.CauHinh()))
            {
                // Disabled beforehand so the assertion proves that opening ThongTuyenLSKCB enables
                // it again.
                p.F<GroupBox>("groupBox_captcha").Enabled = false;
                p.MoTrang("/ThongTuyenLSKCB/Index");
                Assert.True(p.F<GroupBox>("groupBox_captcha").Enabled);
                Assert.True(p.F<GroupBox>("groupBox_checkin").Visible);
                p.F<TextBox>("txt_makcb").Text = "KCB001";

                // Leaving ThongTuyenLSKCB must hide the check-in box and clear the KCB code typed
                // on it.
                p.MoTrang("/GUI7980/Index");
                Assert.Equal(2, p.F<int>("address_code"));
                Assert.False(p.F<GroupBox>("groupBox_checkin").Visible);
                Assert.Equal("", p.F<TextBox>("txt_makcb").Text);
                Assert.EndsWith("SCRIPT document.getElementById('popupInfoVersion_HCB-1').click()", p.TrinhDuyet.TrimEnd());

                // Hidden beforehand so the last assertion proves that DanhSachHSKCB shows the
                // delete button.
                p.F<Button>("btn_delete").Visible = false;
                p.MoTrang("/DanhSachHSKCB/Index");
                Assert.Equal(1, p.F<int>("address_code"));
                Assert.Equal("https://gdbhyt.baohiemxahoi.gov.vn/DanhSachHSKCB/Index", p.F<TextBox>("txt_url_add").Text);
                // The trailing ("about:blank", 1); is what ExecuteScriptAsync appends when handed
                // two arguments, so this click goes through that extension, unlike the plain click
                // expected on GUI7980.
                Assert.EndsWith("SCRIPT document.getElementById('bt_TimKiem').click()(\"about:blank\", 1);", p.TrinhDuyet.TrimEnd());
                Assert.True(p.F<Button>("btn_delete").Visible);
            }
        }

        [Fact]
        public void nap_xml_mot_trang()
        {
            using (var p = new Phien(x => x.CauHinh()))
            {
                p.MoTrang("/DanhSachHSKCB/Index");
                p.Bam("btn_nap_xml_Click");
                Assert.Equal(ma_bn(1, 20), p.Cot("GridView_Web", "trangthaiky"));
                Assert.Equal("HC4797900000007", p.O("GridView_Web", 6, "mathe"));
                Assert.Equal("03/03/2024 08:13", p.O("GridView_Web", 12, "ngayvao"));
                Assert.Equal("J18.9 - Viêm phổi", p.O("GridView_Web", 0, "chandoan1"));
                Assert.Equal("20", p.F<TextBox>("txt_tong_bn_gd").Text);
                // The totals use '.' for thousands and ',' for decimals, and the two shares add
                // up: 3.280.000 + 820.000 = 4.100.000.
                Assert.Equal("4.100.000,00", p.F<TextBox>("txt_tong_tien_gd").Text);
                Assert.Equal("3.280.000,00", p.F<TextBox>("txt_tong_bhtt_gd").Text);
                Assert.Equal("820.000,00", p.F<TextBox>("txt_tong_bntt_gd").Text);
                Assert.Equal("01/03/2024", p.F<DateTimePicker>("ngay_tt_tu").Text);
                Assert.Equal("05/03/2024", p.F<DateTimePicker>("ngay_tt_den").Text);
            }
        }

        [Fact]
        public void tu_dong_nap_qua_trang_sau_den_trang_cuoi()
        {
            using (var p = new Phien(x => x.CauHinh()))
            {
                p.MoTrang("/DanhSachHSKCB/Index");
                p.F<CheckBox>("chk_tu_dong_nap").Checked = true;
                p.Bam("btn_nap_xml_Click");
                // With automatic loading on, the page's 25 codes are followed by BN020 and BN800,
                // giving 27 rows whose stt_web runs 1 to 27 without restarting.
                Assert.Equal(ma_bn(1, 25).Concat(new[] { "BN020", "BN800" }), p.Cot("GridView_Web", "trangthaiky"));
                Assert.Equal(Enumerable.Range(1, 27).Select(i => i.ToString()), p.Cot("GridView_Web", "stt_web"));
                // Trang2 is loaded only once, and the checkbox is cleared when loading stops.
                Assert.Single(lenh(p, @"LOAD (\S*Trang2)"));
                Assert.False(p.F<CheckBox>("chk_tu_dong_nap").Checked);
            }
        }

        [Fact]
        public void khop_3360_doc_bang_79a()
        {
            using (var p = new Phien(x => x.CauHinh()))
            {
                p.F<CheckBox>("chk_khop_3360").Checked = true;
                p.MoTrang("/DoiChieuHS79A/Index");
                p.Bam("btn_nap_xml_Click");
                Assert.Equal(ma_bn(1, 4), p.Cot("GridView_Web", "trangthaiky"));
                // Only the first twelve cells of the second row are compared, in column order.
                var dong = p.F<DataGridView>("GridView_Web").Rows[1].Cells.Cast<DataGridViewCell>().Take(12).Select(c => c.Value);
                Assert.Equal(new object[] { "2", "BN002", "", "Nguyễn Văn B2", "02/03/2024", "HC4797900000002", "02/03/2024 08:02", "02/03/2024 14:00", "120000", "", "96000", "24000" }, dong);
                Assert.Equal("4", p.F<TextBox>("txt_tong_bn_gd").Text);
            }
        }

        [Fact]
        public void chon_so_ho_so_mot_trang_bam_muc_cua_pager()
        {
            using (var p = new Phien(x => x.CauHinh()))
            {
                p.MoTrang("/DanhSachHSKCB/Index");
                p.F<ComboBox>("cbo_so_hs").SelectedIndex = 2;
                // On DanhSachHSKCB index 2 clicks item DXI2, but on GUI7980 index 5 clicks DXI4,
                // so the mapping from index to pager item differs by page.
                Assert.EndsWith("SCRIPT document.getElementById('gvDanhSachHoSo_DXPagerBottom_PSP_DXI2_T').click()", p.TrinhDuyet.TrimEnd());
                p.MoTrang("/GUI7980/Index");
                p.F<ComboBox>("cbo_so_hs").SelectedIndex = 5;
                Assert.EndsWith("SCRIPT document.getElementById('gvDanhSachBHYT7980_DXPagerBottom_PSP_DXI4_T').click()", p.TrinhDuyet.TrimEnd());
            }
        }

        [Fact]
        public void xoa_xml_danh_sach_1_gui_xoa_tung_ho_so()
        {
            using (var p = new Phien(x => x.CauHinh()))
            {
                p.MoTrang("/DanhSachHSKCB/Index");
                p.Bam("btn_delete_Click");
                Assert.Contains("THÔNG BÁO: Cho phép tôi xóa 20 hồ sơ XML chi tiết nhé!", p.HopThoai);
                // One Xoa script per record, with ids 1001 to 1020 in grid order, before the final
                // notice and the search click.
                Assert.Equal(Enumerable.Range(1001, 20).Select(i => i.ToString()), lenh(p, @"SCRIPT Xoa\((\d+)\)"));
                Assert.Equal("Thông báo: Đã thực hiện xóa xong 20 hồ sơ", p.HopThoai.Last());
                Assert.EndsWith("SCRIPT document.getElementById('bt_TimKiem').click()(\"about:blank\", 1);", p.TrinhDuyet.TrimEnd());
            }
        }

        [Fact]
        public void xoa_xml_danh_sach_2_tai_deletehs_tung_ho_so()
        {
            using (var p = new Phien(x => x.CauHinh()))
            {
                p.MoTrang("/GUI7980/Index");
                p.F<ComboBox>("cbo_so_hs").SelectedIndex = 1;
                p.Bam("btn_delete_Click");
                Assert.Contains("THÔNG BÁO: Cho phép tôi xóa 3 hồ sơ tổng hợp 79-80 nhé!", p.HopThoai);
                Assert.Equal(new[] { "2001", "2002", "2003" }, lenh(p, @"LOAD \S*/GUI7980/DeleteHS\?Id=(\d+)"));
                // After the last DeleteHS load, the list page is loaded again and searched.
                Assert.Matches(@"DeleteHS\?Id=2003\s+LOAD https://gdbhyt.baohiemxahoi.gov.vn/GUI7980/Index\s+SCRIPT document.getElementById\('bt_TimKiem'\)", p.TrinhDuyet);
            }
        }

        [Fact]
        public void trang_khong_co_tong_so_bao_loi_va_khong_them_dong()
        {
            using (var p = new Phien(x => x.CauHinh()))
            {
                p.MoTrang("/ThongTuyenLSKCB/Index");
                p.Bam("btn_nap_xml_Click");
                // A page without a total stops loading with error E0001 and adds no rows.
                Assert.Equal("Lỗi E0001: Index was outside the bounds of the array.", p.HopThoai.Last());
                Assert.Empty(p.Cot("GridView_Web", "trangthaiky"));
                // A Yes is queued before the delete, which then fails with the same index error
                // and sends no Xoa script.
                p.TraLoi.Enqueue(DialogResult.Yes);
                p.Bam("btn_delete_Click");
                Assert.Equal("THÔNG BÁO: Gặp lỗi khi xóa hồ sơ, lỗi: Index was outside the bounds of the array.", p.HopThoai.Last());
                Assert.DoesNotContain("Xoa(", p.TrinhDuyet);
            }
        }
    }
}
