using System.Collections.Generic;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Forms.Tutorial;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>A10: ヘルプメニューの 3 つのチュートリアルを TutorialPopup で最後のページまで進み、最初まで戻る</summary>
    public class TutorialTests
    {
        [Theory]
        [InlineData(TutorialStep.CaracalUsageStart, TutorialStep.CaracalUsageWhenErrorLedLighting)]
        [InlineData(TutorialStep.BriterelUsageStart, TutorialStep.BriterelUsageAboutAutoSaveFunction)]
        [InlineData(TutorialStep.LanConnectUsageStart, TutorialStep.LanConnectUsageConfirmWithNetwork)]
        public void WalksPagesForwardAndBack(TutorialStep start, TutorialStep end)
        {
            var popup = new TutorialPopup(start, end);
            popup.Show();
            Button next = TestUtil.Field<Button>(popup, "nextButton");
            Button prev = TestUtil.Field<Button>(popup, "prevButton");
            System.Func<TutorialStep> page = () => TestUtil.Field<BaseTutorialContainer>(popup, "currentContainer").TutorialStep;

            var forward = new List<TutorialStep> { page() };
            Assert.False(prev.Enabled);
            while (page() != end && forward.Count <= 10)
            {
                next.PerformClick();
                forward.Add(page());
                Assert.Equal(TestUtil.Field<BaseTutorialContainer>(popup, "currentContainer").Title, popup.Text);
            }
            Assert.Equal((int)end - (int)start + 1, forward.Count);
            Assert.Equal("おわり", next.Text);

            var back = new List<TutorialStep> { page() };
            while (page() != start && back.Count <= 10)
            {
                prev.PerformClick();
                back.Add(page());
            }
            back.Reverse();
            Assert.Equal(forward, back);
            Assert.False(prev.Enabled);

            for (int i = 0; i < forward.Count; i++) next.PerformClick();
            Assert.True(popup.IsDisposed || !popup.Visible);
        }
    }
}
