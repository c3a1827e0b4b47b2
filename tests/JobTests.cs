using System.Windows.Forms;
using Xunit;
using static MothControl.Tests.MothWindow;

namespace MothControl.Tests
{
    public class JobTests
    {
        [Fact]
        public void StartOpensMainWindowUntested()
        {
            Assert.Equal("MOTH Control", Ui(() => Main.Text));
            Assert.True(Ui(() => Button("btnSelfTest").Enabled && Button("btnClose").Enabled && Button("btnDebug").Enabled));
            Assert.False(Ui(() => Button("btnDownloadSetup").Enabled || Button("btnStartStop").Enabled));
            Assert.Equal("Idle", Ui(() => Find<Label>(Main, "lblProgress").Text));
        }
    }
}
