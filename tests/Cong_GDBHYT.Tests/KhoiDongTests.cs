using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Cong_GDBHYT.Tests
{
    /// <summary>The start, the settings it reads, the login box and Cập nhật.</summary>
    public class KhoiDongTests
    {
        [Fact]
        public void khoi_dong_doc_ds_acc_config_cau_hinh_va_captcha()
        {
            // Only the configuration database is set up; no HIS data is needed to start.
            using (var p = new Phien(x => x.CauHinh("6.0")))
            {
                Assert.Equal(new[] { "BV Mẫu" }, p.F<ComboBox>("cbo_ds_cskcb").Items.Cast<string>());
                // These connection values come from config.sys, not from the CAUHINH rows.
                Assert.Equal("localhost", p.F<TextBox>("txt_server_130").Text);
                Assert.Equal("sa", p.F<TextBox>("txt_username_130").Text);
                Assert.Equal("CAUHINH_BV", p.F<ComboBox>("cbo_data_130").Text);
                Assert.Contains("Mono", p.F<Label>("lbl_dotnet_ver").Text);
                Assert.Equal("HIS_BV", p.F<ComboBox>("cbo_data_his").Text);
                Assert.Equal("mk_his", p.F<TextBox>("txt_password_his").Text);
                // The version row written by CauHinh selects 6.0, and with it the 3360 box stays
                // unchecked.
                Assert.Equal("6.0", p.F<ComboBox>("cbo_phien_ban_his").Text);
                Assert.False(p.F<CheckBox>("chk_nap3360").Checked);
                Assert.Equal("79001_BV", p.F<TextBox>("txt_username_gdbh").Text);
                // The key shown is Rxml followed by the Base64 of the UTF-8 text 79001.
                Assert.Equal("Rxml" + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("79001")), p.F<TextBox>("txt_key").Text);
                Assert.NotNull(p.F<PictureBox>("pictureBox1").Image);
                // A clean start shows no message box.
                Assert.Empty(p.HopThoai);
            }
        }

        [Fact]
        public void cau_hinh_sai_mot_dong_va_phien_ban_khac_bat_nap_3360()
        {
            using (var p = new Phien(x =>
            {
                x.CauHinh("Khác");
                // Start-up reports a single format error yet still fills the login boxes,
                // including this changed row, and version Khác checks the 3360 box.
                x.Sql("CAUHINH_BV", "UPDATE CAUHINH SET cau_hinh = 'ABC_BV' WHERE ten_cau_hinh = 'ten_dang_nhap_cong'");
            }))
            {
                Assert.Equal(new[] { "Mã lỗi E4061302: Input string was not in a correct format." }, p.HopThoai);
                Assert.Equal("ABC_BV", p.F<TextBox>("txt_username_gdbh").Text);
                Assert.Equal("mk_cong", p.F<TextBox>("txt_password_gdbh").Text);
                Assert.True(p.F<CheckBox>("chk_nap3360").Checked);
            }
        }

        [Fact]
        public void thieu_config_sys_hoac_csdl_cau_hinh_van_mo_form()
        {
            // Without CauHinh no configuration database is made; one connection message is shown
            // and the form still opens.
            using (var p = new Phien())
            {
                Assert.Single(p.HopThoai, h => h.StartsWith("Mã lỗi E40613015: connectionString=Data Source=localhost;Initial Catalog=CAUHINH_BV;"));
                Assert.True(p.Form.Visible);
            }
            // config.sys sits in the test build's output folder under the root found from stubs.
            string config = Path.Combine(Phien.Goc, "tests", "Cong_GDBHYT.Tests", "bin", "Debug", "net48", "config.sys");
            // Moved aside rather than deleted, and moved back in finally so later tests still find
            // it.
            File.Move(config, config + ".bak");
            try
            {
                using (var p = new Phien(x => x.CauHinh()))
                {
                    // Without config.sys the connection string is empty and the server box stays
                    // empty, but the form still opens.
                    Assert.StartsWith("Mã lỗi E40613055: connectionString=\r\n", p.HopThoai[0]);
                    Assert.Equal("", p.F<TextBox>("txt_server_130").Text);
                    Assert.True(p.Form.Visible);
                }
            }
            finally
            {
                File.Move(config + ".bak", config);
            }
        }

        [Fact]
        public void chon_tai_khoan_va_dang_nhap_gui_set_acc()
        {
            using (var p = new Phien(x => x.CauHinh()))
            {
                p.F<ComboBox>("cbo_ds_cskcb").SelectedIndex = 0;
                // Choosing the first account fills the login boxes and puts its code in the title.
                Assert.Equal("79001_BV", p.F<TextBox>("txt_user").Text);
                Assert.Equal("mat_khau_cong", p.F<TextBox>("txt_password").Text);
                Assert.Equal("79001", p.F<TextBox>("txt_ma_cskcb").Text);
                Assert.Equal("GĐBHYT - 79001", p.Form.Text);
                // With Auto off, typing the captcha must not log in; only the button does.
                p.F<CheckBox>("checkBox_Auto").Checked = false;
                p.F<RichTextBox>("richTextBox_Captcha").Text = "Ab'C";
                Assert.DoesNotContain("login();", p.TrinhDuyet);
                p.Bam("btn_dang_nhap_Click");
                // The captcha is sent lower-cased with its quote escaped, then the user, password
                // and code, and login() comes last.
                Assert.EndsWith(string.Join("\n",
                    "SCRIPT document.getElementById('Captcha_TB_I').value='ab\\'c'",
                    "SCRIPT document.getElementById('username').value='79001_BV'",
                    "SCRIPT document.getElementById('password').value='mat_khau_cong'",
                    "SCRIPT document.getElementById('macskcb').value='79001'",
                    "SCRIPT login();") + "\n", p.TrinhDuyet.Replace("\r", ""));
            }
        }

        [Fact]
        public void auto_dang_nhap_khi_go_captcha()
        {
            using (var p = new Phien(x => x.CauHinh()))
            {
                p.F<ComboBox>("cbo_ds_cskcb").SelectedIndex = 0;
                // With Auto left as the form starts it, typing the captcha alone fills the field
                // and calls login().
                p.F<RichTextBox>("richTextBox_Captcha").Text = "x7k";
                Assert.Contains("SCRIPT document.getElementById('Captcha_TB_I').value='x7k'", p.TrinhDuyet);
                Assert.EndsWith("SCRIPT login();", p.TrinhDuyet.TrimEnd());
            }
        }

        [Fact]
        public void cap_nhat_luu_tai_khoan_va_doc_lai_khi_khoi_dong()
        {
            byte[] csdl;
            using (var p = new Phien(x => x.CauHinh("6.0")))
            {
                // Deleting DATA_HIS lets the second run show that Cập nhật writes it back.
                p.Sql("CAUHINH_BV", "DELETE FROM CAUHINH WHERE ten_cau_hinh = 'DATA_HIS'");
                p.F<ComboBox>("cbo_ds_cskcb").SelectedIndex = 0;
                p.Bam("btnUpdate_Click");
                Assert.Equal("Thông báo: Đã cập nhật thông tin đăng nhập", p.HopThoai.Last());
                // The database bytes are kept because Dispose deletes the whole data folder.
                csdl = File.ReadAllBytes(Path.Combine(p.ThuMuc, "CAUHINH_BV.db"));
            }
            // The saved database is the only setup, so every setting is read from it.
            using (var p = new Phien(x => File.WriteAllBytes(Path.Combine(x.ThuMuc, "CAUHINH_BV.db"), csdl)))
            {
                // The stored version is now 3.0 and the HIS password mat_khau_his, not the 6.0 and
                // mk_his that CauHinh wrote, so Cập nhật saved what the form held after the
                // account was chosen.
                Assert.Equal("3.0", p.F<ComboBox>("cbo_phien_ban_his").Text);
                Assert.Equal("mat_khau_his", p.F<TextBox>("txt_password_his").Text);
                Assert.Equal("HIS_BV", p.F<ComboBox>("cbo_data_his").Text);
                Assert.Equal("sa", p.F<TextBox>("txt_username_his").Text);
                Assert.Equal("mat_khau_cong", p.F<TextBox>("txt_password_gdbh").Text);
                Assert.Empty(p.HopThoai);
            }
        }
    }
}
