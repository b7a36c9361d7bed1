using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cong_GDBHYT.Tests
{
    /// <summary>
    /// One run of the program: a new data folder (the working folder, and SQLSERVER_DATA for the
    /// databases), Main_Form created and shown as Program.Main does, and a timer that answers its
    /// message boxes and file dialogs and keeps their texts.
    /// </summary>
    public sealed class Phien : IDisposable
    {
        const BindingFlags rieng = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        public static readonly string Goc = tim_goc();
        public readonly string ThuMuc = Path.Combine(Path.GetTempPath(), "cong_gdbhyt_" + Guid.NewGuid().ToString("N"));
        public readonly Main_Form Form;
        public readonly List<string> HopThoai = new List<string>();
        public readonly Queue<DialogResult> TraLoi = new Queue<DialogResult>();
        public string TepChon;
        private readonly StringWriter man_hinh = new StringWriter();
        private readonly TextWriter console_cu = Console.Out;
        private readonly Timer timer = new Timer { Interval = 20 };
        private readonly HashSet<Form> da_tra_loi = new HashSet<Form>();

        public Phien(Action<Phien> chuan_bi = null)
        {
            // Mono's file dialogs open on the Desktop folder and refuse to work when it is missing.
            // Mono reads HOME once, at the start, but XDG_DESKTOP_DIR at each call.
            Directory.CreateDirectory(Path.Combine(ThuMuc, "Desktop"));
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(ThuMuc, "Desktop"));
            Environment.CurrentDirectory = ThuMuc;
            Environment.SetEnvironmentVariable("SQLSERVER_DATA", ThuMuc);
            Environment.SetEnvironmentVariable("BROWSER_PAGES", Path.Combine(Goc, "stubs", "portal"));
            chuan_bi?.Invoke(this);
            Console.SetOut(man_hinh);
            timer.Tick += tra_loi;
            timer.Start();
            Form = new Main_Form();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>What the browser stand-in printed: its loads and scripts.</summary>
        public string TrinhDuyet => man_hinh.ToString();

        public T F<T>(string ten) => (T)typeof(Main_Form).GetField(ten, rieng).GetValue(Form);

        public object Goi(string ten, params object[] tham_so) => typeof(Main_Form).GetMethod(ten, rieng).Invoke(Form, tham_so);

        /// <summary>Calls the handler of a click, as the control's event does.</summary>
        public void Bam(string ten) => Goi(ten, Form, EventArgs.Empty);

        public string O(string luoi, int dong, string cot) => Convert.ToString(F<DataGridView>(luoi).Rows[dong].Cells[cot].Value);

        /// <summary>The values of one column of a grid, the new-row left out.</summary>
        public List<string> Cot(string luoi, string cot) =>
            F<DataGridView>(luoi).Rows.Cast<DataGridViewRow>().Where(d => !d.IsNewRow).Select(d => Convert.ToString(d.Cells[cot].Value)).ToList();

        /// <summary>Loads a portal address as Enter in the address box does.</summary>
        public void MoTrang(string duong_dan)
        {
            F<TextBox>("txt_url_add").Text = "https://gdbhyt.baohiemxahoi.gov.vn" + duong_dan;
            Goi("txt_url_add_KeyDown", Form, new KeyEventArgs(Keys.Return));
        }

        /// <summary>Makes the database file of a catalog and runs SQL on it.</summary>
        public void Sql(string catalog, string sql, params object[] tham_so)
        {
            using (var conn = new SqliteConnection("Data Source=" + Path.Combine(ThuMuc, catalog + ".db")))
            {
                conn.Open();
                var cmd = new SqliteCommand(sql, conn);
                for (int i = 0; i < tham_so.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, tham_so[i]);
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The configuration database of config.sys (CAUHINH_BV) with the settings of a HIS 3.0.</summary>
        public void CauHinh(string phien_ban = "3.0")
        {
            Sql("CAUHINH_BV", File.ReadAllText(Path.Combine(Goc, "db", "config.sql")));
            string[] ten = { "SERVER_HIS", "USERNAME_HIS", "PASSWORD_HIS", "DATA_HIS", "phien_ban_HIS", "ten_dang_nhap_cong", "mat_khau_dang_nhap_cong" };
            string[] gia_tri = { "localhost", "sa", "mk_his", "HIS_BV", phien_ban, "79001_BV", "mk_cong" };
            for (int i = 0; i < ten.Length; i++)
            {
                Sql("CAUHINH_BV", "INSERT INTO CAUHINH (ten_cau_hinh, cau_hinh, vitri) VALUES (@p0, @p1, @p2)", ten[i], gia_tri[i], i);
            }
        }

        /// <summary>
        /// The HIS database (HIS_BV) from stubs/his.sql with the patients of the portal pages:
        /// BN001 to BN025 as the HIS holds them (the portal differs on BN021 to BN025), and BN900
        /// and BN901, whom the portal lacks.
        /// </summary>
        public void HIS()
        {
            Sql("HIS_BV", File.ReadAllText(Path.Combine(Goc, "stubs", "his.sql")) + "INSERT INTO dmkk VALUES ('K01', 'Khoa Nội'); INSERT INTO dmkk VALUES ('K02', 'Khoa Ngoại');");
            int[] ngay_sau = { 10, 10, 11, 10, 12, 12, 12 };
            for (int i = 1; i <= 27; i++)
            {
                string ma = i > 25 ? (874 + i).ToString() : i.ToString("000");
                string ngay = "2024-03-" + (i <= 20 ? 1 + (i - 1) % 5 : ngay_sau[i - 21]).ToString("00");
                int tong = 100000 + 10000 * i, bhtt = tong * 8 / 10;
                Sql("HIS_BV", "INSERT INTO dangky VALUES (@p0, @p1, @p2, @p3, 'HC', '4', '79', '79', '000', @p4, 1, @p5, @p6, @p6, @p7);"
                    + "INSERT INTO dangkythebhyt VALUES (@p0, 'hc', '4', '79', '79', @p8, 1);"
                    + "INSERT INTO thanhtoanrv VALUES (@p0, @p9, @p10, @p11, @p11, @p12, 1, @p11, @p12, @p13);"
                    + "INSERT INTO ravien VALUES ('RV' || @p0, @p0, @p14, @p14);"
                    + "INSERT INTO chandoanravien VALUES ('RV' || @p0, @p15, 1);",
                    "KCB" + ma, "BN" + ma, "Bệnh nhân " + ma, (1950 + i).ToString(), i.ToString("00000"), ngay + " 00:00:00", ngay + " 08:" + i.ToString("00") + ":00",
                    i % 3 == 0 ? "1" : "0", "000" + i.ToString("00000"), i % 2 == 0 ? "K02" : "K01", ngay + " 10:00:00", tong, bhtt, tong - bhtt, ngay + " 09:00:00", i % 2 == 1 ? "J18.9" : "I10");
            }
        }

        /// <summary>
        /// Answers each message box once, then presses Open (or Cancel) on a file dialog with no
        /// message box over it, after this tick, so that a box it opens is answered too.
        /// </summary>
        private void tra_loi(object sender, EventArgs e)
        {
            List<Form> hop_mo = Application.OpenForms.Cast<Form>().Where(h => h != Form && h.Visible).ToList();
            foreach (Form hop in hop_mo)
            {
                FieldInfo noi_dung = hop.GetType().GetField("msgbox_text", rieng);
                if (noi_dung != null && da_tra_loi.Add(hop))
                {
                    HopThoai.Add(hop.Text + ": " + noi_dung.GetValue(hop));
                    string nut = hop.GetType().GetField("msgbox_buttons", rieng).GetValue(hop).ToString();
                    hop.DialogResult = TraLoi.Count > 0 ? TraLoi.Dequeue() : nut.StartsWith("YesNo") ? DialogResult.Yes : DialogResult.OK;
                }
            }
            if (hop_mo.Any(h => h.GetType().GetField("msgbox_text", rieng) != null))
            {
                return;
            }
            foreach (Form hop in hop_mo)
            {
                if (hop.GetType().GetField("owner", rieng)?.GetValue(hop) is FileDialog chon_tep)
                {
                    if (da_tra_loi.Add(hop))
                    {
                        HopThoai.Add(chon_tep.Title);
                    }
                    string ten = TepChon;
                    Form.BeginInvoke((Action)(() =>
                    {
                        if (hop.Visible && ten != null)
                        {
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", rieng).GetValue(chon_tep)).Text = ten;
                        }
                        if (hop.Visible)
                        {
                            typeof(FileDialog).GetMethod(ten == null ? "OnClickCancelButton" : "OnClickOpenSaveButton", rieng).Invoke(chon_tep, new object[] { null, EventArgs.Empty });
                        }
                    }));
                }
            }
        }

        private static string tim_goc()
        {
            string thu_muc = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(thu_muc, "stubs")))
            {
                thu_muc = Path.GetDirectoryName(thu_muc.TrimEnd('/'));
            }
            return thu_muc;
        }

        public void Dispose()
        {
            timer.Stop();
            Form.Close();
            Form.Dispose();
            Application.DoEvents();
            Console.SetOut(console_cu);
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(ThuMuc, true);
        }
    }
}
