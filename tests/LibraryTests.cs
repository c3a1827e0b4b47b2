/*
 * Tests library types that no form of the program uses. Each test builds its object by hand,
 * drives it directly and checks the result. Tests that need the bus or an engine touch Main first.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using WinAppInfrastructure;
using Xunit;
using static MothControl.Tests.MothWindow;

namespace MothControl.Tests
{
    /// <summary>
    /// The library parts that no form of the program uses.
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void IntegerTextBoxPublishesItsInputAndAnswersGetInput()
        {
            Assert.NotNull(Main);
            // A new bus node keeps this box's messages apart from the program's. Each text change
            // publishes one payload: valid with value 42 for 42, invalid for 4x2. GetInputMsg
            // makes the box publish its current text again.
            BusNode enmNode = Ui(() => LogicalBus.GetNextBusNode("Integer box"));
            List<TextBoxInputInteger> lstInputs = new List<TextBoxInputInteger>();
            RegisteredMessageHandlers objListener = new RegisteredMessageHandlers(enmNode);
            objListener.RegisterHandler(typeof(InputFromTextboxMsg), m => lstInputs.Add((TextBoxInputInteger)m.Payload));
            TextBox txtBox = Ui(() => new TextBox());
            Ui(() => { new FBWtextBoxIntegerInput(txtBox, enmNode); txtBox.Text = "42"; });
            Until(() => lstInputs.Count == 1);
            Assert.True(lstInputs[0].IsValidInput);
            Assert.Equal(42, lstInputs[0].Value);

            Ui(() => txtBox.Text = "4x2");
            Until(() => lstInputs.Count == 2);
            Assert.False(lstInputs[1].IsValidInput);

            new GetInputMsg(enmNode).Send();
            Until(() => lstInputs.Count == 3);
            Assert.Equal("4x2", lstInputs[2].Text);
            objListener.RemoveHandlers();
        }

        class ClickableButton : Button
        {
            /// <summary>
            /// Exposes the protected OnClick, so the button can be clicked without a form or window
            /// handle.
            /// </summary>
            public void SimulateClick() { OnClick(EventArgs.Empty); }
        }

        [Fact]
        public void OldDualUseButtonTogglesBetweenStartAndStop()
        {
            ClickableButton btnButton = new ClickableButton();
            StartStopButton objStartStop = new StartStopButton(btnButton);
            string strClicks = "";
            objStartStop.InitialUseClick.LinkHandler(o => strClicks += "Start;");
            objStartStop.AlternateUseClick.LinkHandler(o => strClicks += "Stop;");
            Assert.Equal("Start", btnButton.Text);

            // A click disables the button, and the next click is handled after
            // SetAlternateChoice(true) or SetInitialChoice(true). Each click raises the handler
            // for the text then showing, which gives Start;Stop;Start;.
            btnButton.SimulateClick();
            Assert.False(btnButton.Enabled);
            objStartStop.SetAlternateChoice(true);
            Assert.Equal("Stop", btnButton.Text);
            Assert.False(objStartStop.ShowingInitialText);
            btnButton.SimulateClick();
            objStartStop.SetInitialChoice(true);
            btnButton.SimulateClick();
            Assert.Equal("Start;Stop;Start;", strClicks);
        }

        [Fact]
        public void TextFileJobsAppendAndReadOnTheFileSystemEngine()
        {
            Assert.NotNull(Main);
            string strPath = TempFile("first\n");
            AppendToTextFileJob objAppend = new AppendToTextFileJob(strPath, "second");
            // Both jobs run on the BN_FILE_SYSTEM engine, and the test waits for each to finish.
            // From first\n, appending second yields the lines first, second and an empty one, so
            // the append also ends with a line break.
            objAppend.RunAndWaitForDone(BusNode.BN_FILE_SYSTEM);
            Assert.True(objAppend.Succeeded);

            WinAppTextFile objFile = new WinAppTextFile(strPath);
            ReadTextFileJob objRead = new ReadTextFileJob(objFile);
            objRead.RunAndWaitForDone(BusNode.BN_FILE_SYSTEM);
            Assert.True(objRead.Succeeded);
            Assert.Equal(new[] { "first", "second", "" }, objFile.LinesInFile.Cast<string>());
        }

        [Fact]
        public void ComPortConfigOffersItsChoices()
        {
            // The baud rates are checked in order. The port names must match
            // SerialPort.GetPortNames at test time, so that list depends on the machine.
            Assert.Equal<int>(new[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600 }, ComPortConfig.CommonBaudRates);
            Assert.Equal("None,Odd,Even", string.Join(",", ComPortConfig.ParityChoices));
            Assert.Equal(SerialPort.GetPortNames(), ComPortConfig.DefinedPortNames.Cast<string>());
        }
    }
}
