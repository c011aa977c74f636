using System.Data;
using System.IO;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Dao;
using LansaNo.Briterel.NpbuViewer;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>V1: NPBU ビューワがバックアップのヘッダーを表示する</summary>
    public class NpbuViewerTests
    {
        /// <summary>
        /// Builds a minimal backup file: one backup_main row whose values the header test reads
        /// back, so any change to this row must be matched in the asserts below.
        /// </summary>
        private static string MakeBackup(string dir)
        {
            string path = Path.Combine(dir, "test.npbu");
            using (IDbConnection c = DbConnectionFactory.GetDbConnection("Data Source=" + path))
            {
                c.Open();
                new SqlExecutor("create table backup_main (PWON integer, Password text, BackupType integer, BackupName text, BackupDate text, ByteSize integer, CardNum integer)", c).ExecuteNonQuery();
                new SqlExecutor("insert into backup_main values (1, 'pw', 4, '会社バックアップ', '2026/12/10 10:00', 3145728, 1234)", c).ExecuteNonQuery();
            }
            return path;
        }

        [Fact]
        public void ShowsHeaderOfBackupFile()
        {
            string path = MakeBackup(TestUtil.NewTempDir());
            // FileName is set before Show, and the header is checked right after Show, so the form
            // must read the file no later than when it is shown.
            using (var form = new BackupViewerForm { FileName = path })
            {
                form.Show();
                Assert.False(form.IsDisposed);
                Assert.Equal("test.npbu", TestUtil.Field<TextBox>(form, "fileNameTextBox").Text);
                Assert.True(TestUtil.Field<RadioButton>(form, "dataPasswordOnRadioButton").Checked);
                Assert.False(TestUtil.Field<RadioButton>(form, "dataPasswordOffRadioButton").Checked);
                Assert.Equal("会社を選択", TestUtil.Field<Label>(form, "dataBackupTypeLabel").Text);
                Assert.Equal("会社バックアップ", TestUtil.Field<Label>(form, "dataBackupNameLabel").Text);
                Assert.Equal("2026/12/10 10:00", TestUtil.Field<Label>(form, "dataBackupDateLabel").Text);
                // 3,145,728 bytes is 3 × 1024 × 1024, so the size shows as "3.0 MB" with one
                // decimal and the exact count with thousands separators.
                Assert.Equal("3.0 MB (3,145,728 バイト)", TestUtil.Field<Label>(form, "dataByteSizeLabel").Text);
                Assert.Equal("1,234 枚", TestUtil.Field<Label>(form, "dataCardCountLabel").Text);
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData("missing.npbu")]
        public void ClosesWithoutFile(string name)
        {
            // Null covers having no file name at all, the other case a path that does not exist.
            string path = name == null ? null : Path.Combine(TestUtil.NewTempDir(), name);
            // No using here, because the form may already have disposed itself during Show.
            var form = new BackupViewerForm { FileName = path };
            form.Show();
            // The form may close itself or only hide, so either outcome is accepted.
            Assert.True(form.IsDisposed || !form.Visible);
        }
    }
}
