using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Cong_GDBHYT.Tests
{
    public class KhoiDongTests
    {
        [Fact]
        public void khoi_dong_doc_ds_acc_config_va_captcha()
        {
            using (var p = new Phien(x => x.CauHinh()))
            {
                System.Console.Error.WriteLine("DBG[" + p.TrinhDuyet + "|" + p.F<string>("Folder_Path") + "|" + string.Join(";", p.HopThoai) + "|" + p.Form.Text + "]");
                Assert.Equal(new[] { "BV Mẫu" }, p.F<ComboBox>("cbo_ds_cskcb").Items.Cast<string>());
                Assert.Equal("localhost", p.F<TextBox>("txt_server_130").Text);
                Assert.Equal("sa", p.F<TextBox>("txt_username_130").Text);
                Assert.Equal("CAUHINH_BV", p.F<ComboBox>("cbo_data_130").Text);
                Assert.Contains("Mono", p.F<Label>("lbl_dotnet_ver").Text);
                Assert.NotNull(p.F<PictureBox>("pictureBox1").Image);
                Assert.Empty(p.HopThoai);
                System.Console.Error.WriteLine(p.TrinhDuyet + p.F<string>("Folder_Path"));
            }
        }
    }
}
