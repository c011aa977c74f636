using System.Drawing;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Model;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>常駐プログラム：OCR の認証</summary>
    public class DaemonTests
    {
        /// <summary>D2: OCR の認証（製品シリアル番号）はライセンスがないため拒まれ、文字認識は行われない</summary>
        [Fact]
        public void OcrActivationIsRefused()
        {
            SystemDatabaseModel.Instance.Initialize();
            OcrModel model = new OcrModel();
            model.AddSerialNumber("1234-5678-9012");
            Assert.False(model.IsActivated);
            using (Bitmap image = new Bitmap(8, 8))
            {
                Assert.Null(model.Execute(image, OcrLanguage.Default, true));
            }
        }
    }
}
