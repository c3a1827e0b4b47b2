/*
 * Turns a serial port thread into a line-based text channel. Each input poll reads raw characters
 * and turns CR, CRLF and LFCR into LF. It splits the text into lines, keeps any unterminated tail
 * for the next poll, and sends each complete line as a ReceivedTextMsg from this bus node. Queued
 * output strings are written to the port and echoed as TextSentMsg. While Process runs,
 * SimulateTextRecvMsg payloads feed the same received-line queue.
 */
using System;
using System.Collections;

namespace WinAppInfrastructure{
	public class ControlAsciiCOM : ControlCOMThread {
		private ObjectQueue mobjTextLinesReceived = new ObjectQueue();
		private string mstrPartialLine = "";

		public ControlAsciiCOM(SerialDevice objCallingEngine) :
			base(objCallingEngine) {
		}

		override protected void Process() {
			LogicalBus.RegisterMessageHandler(typeof(SimulateTextRecvMsg),
				new LogicalMessage.MsgEventHandler(HandleSimulatedTextRecvdMsg),
				menmBusNode);
			base.Process();
			LogicalBus.RemoveMessageHandler(typeof(SimulateTextRecvMsg),
				new LogicalMessage.MsgEventHandler(HandleSimulatedTextRecvdMsg),
				menmBusNode);
		}

		private void HandleSimulatedTextRecvdMsg(LogicalMessage objMsg) {
			mobjTextLinesReceived.Enqueue((string) objMsg.Payload);
		}

		override protected void HandlePurgeInputRequest(object objArg) {
			base.HandlePurgeInputRequest(objArg);
			mobjTextLinesReceived.Purge();
			mstrPartialLine = "";
		}//HandlePurgeInputRequest

		public string CmdResponse(string strCmd, int intTimeout) {
			// Pending lines and the partial line are cleared first, so an earlier line isn't taken
			// as the reply.
			PurgeInput();
			MsgQueue objResponseQueue =
				new MsgQueue(typeof(ReceivedTextMsg), menmBusNode);
			Send(strCmd);
			ReceivedTextMsg objRsp =
				(ReceivedTextMsg) objResponseQueue.DequeueMsg(intTimeout);
			return (objRsp==null) ? null : objRsp.Text;
		}//CmdResponse

		override protected void ProcessInput() {
			PollForNewLineTerminatedStrings();
			ArrayList arlTextLinesReceived = mobjTextLinesReceived.DequeueAll();
			foreach(string strLine in arlTextLinesReceived) {
				new ReceivedTextMsg(menmBusNode, strLine).Send();
			}//foreach
		}//ProcessInput

		override protected void ProcessOutput() {
			ArrayList arlOutputLines = mobjOutput.DequeueAll();
			foreach(string strLine in arlOutputLines) {
				mobjPort.WriteString(strLine);
				new TextSentMsg(menmBusNode, strLine).Send();
			}//foreach
		}//method-ProcessOutput

		private void PollForNewLineTerminatedStrings() {
			string strInput = mobjPort.ReadString(MAX_SHUTDOWN_DELAY);
			if (strInput == "")
				return;
			strInput = strInput.Replace("\r\n", "\n");
			strInput = strInput.Replace("\n\r", "\n");
			strInput = strInput.Replace("\r", "\n");
			strInput = mstrPartialLine + strInput;
			mstrPartialLine = "";
			string[] arLines =
				strInput.Split(new char[]{'\n'},
				StringSplitOptions.RemoveEmptyEntries);
			if (arLines.Length == 0)
				return;
			for (int i = 0; i < arLines.Length - 1; i++)
				mobjTextLinesReceived.Enqueue(arLines[i]);
			string strLine = arLines[arLines.Length - 1];
			// Example: partial "AB" plus input "C\nDE" gives "ABC\nDE". "ABC" is enqueued, and
			// "DE" is kept as the partial line because the text doesn't end in a newline.
			if (strInput.EndsWith("\n") && strLine != "")
				mobjTextLinesReceived.Enqueue(strLine);
			else
				mstrPartialLine = strLine;
		}
	}
}
