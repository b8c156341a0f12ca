/*
 * Drives received serial text through RennorexPacket parsing and CommonAction, then reads back the
 * input calls logged to the file named by USER32_LOG. Each test gets its own empty temp log, set
 * up in the constructor and removed in Dispose. Most tests use Replay, which copies the receive
 * handler's filtering. One test instead calls SerialPortCtl's private handler on a SerialPort
 * whose stream reads from a file, to check that a packet split across two reads is buffered until
 * its ';' arrives.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.Serialization;
using TrayRennoRex.rennorex.action;
using TrayRennoRex.rennorex.com;
using TrayRennoRex.rennorex.protocol;
using Xunit;

namespace TrayRennoRex.Tests
{
    /// <summary>
    /// Received packets through RennorexPacket and CommonAction; the user32 stand-in in stubs/
    /// writes each input call to the file named by USER32_LOG.
    /// </summary>
    public class ReplayTests : IDisposable
    {
        private readonly string log = Path.GetTempFileName();

        public ReplayTests()
        {
            Environment.SetEnvironmentVariable("USER32_LOG", log);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("USER32_LOG", null);
            File.Delete(log);
        }

        /// <summary>
        /// Splits, keeps and acts on the packets the way SerialPortCtl.SerialPortReceivedData does,
        /// except that the last one is taken whole even without its ';'.
        /// </summary>
        private string[] Replay(string received)
        {
            CommonAction commonAction = new CommonAction();
            // A trailing ';' leaves an empty last element, and the text check below skips it.
            foreach (string text in received.Split(ComConstants.PACKET_END))
            {
                RennorexPacket packet = new RennorexPacket(text);
                // Three kinds of packet are dropped here: one without exactly three sections (e.g.
                // "5/2"), one with no contents, and one whose move has a non-numeric value.
                if (text != "" && packet.getTypeKeyboard() != null && packet.getTypeAction() != null
                    && packet.getContentsList().Count > 0)
                {
                    commonAction.Action(ref packet);
                }
            }
            // Returns every line logged since the constructor, covering all packets in this call.
            return File.ReadAllLines(log);
        }

        [Fact]
        public void ReceivedPacketsAreReplayedAsKeyboardAndMouseInput()
        {
            // "16,65" presses Shift then A and releases them in reverse order (flags=2 is key-up).
            // The move's 30.7 is logged as dx=30.
            Assert.Equal(new[] {
                "keybd_event vk=16 scan=0 flags=0",
                "keybd_event vk=65 scan=0 flags=0",
                "keybd_event vk=65 scan=0 flags=2",
                "keybd_event vk=16 scan=0 flags=2",
                "mouse_event flags=1 dx=30 dy=-40 data=0",
            }, Replay("0/1/16,65;5/2/1,2,30.7,-40;"));
        }

        /// <summary>
        /// Hands each part, as it arrives, to SerialPortCtl's DataReceived handler. Mono's
        /// SerialPort reads through its SerialPortStream's file descriptor, here a file's.
        /// </summary>
        [Fact]
        public void PacketSplitAcrossTwoReceiveEventsIsReplayedWhole()
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            string data = Path.GetTempFileName();
            // FileShare.ReadWrite lets File.AppendAllText write the file while this handle holds
            // it open for reading.
            using (FileStream device = new FileStream(data, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Type streamType = typeof(SerialPort).Assembly.GetType("System.IO.Ports.SerialPortStream");
                // Skipping the constructor opens no device; only the descriptor field is then set
                // to the file's.
                object stream = FormatterServices.GetUninitializedObject(streamType);
                streamType.GetField("fd", flags).SetValue(stream, device.SafeFileHandle.DangerousGetHandle().ToInt32());
                SerialPort port = new SerialPort();
                // Neither is finalized, so only the FileStream closes the descriptor.
                GC.SuppressFinalize(stream);
                GC.SuppressFinalize(port);
                typeof(SerialPort).GetField("stream", flags).SetValue(port, stream);
                // Marking the port open lets the handler read from the injected stream.
                typeof(SerialPort).GetField("is_open", flags).SetValue(port, true);
                MethodInfo received = typeof(SerialPortCtl).GetMethod("SerialPortReceivedData", flags);
                // The first read ends without a ';', so the handler must hold "0/1/6" until "5;"
                // completes "0/1/65;". The second packet is then joined from "5/2/1" and "0,-2;"
                // into a move of dx=10, dy=-2.
                foreach (string part in new[] { "0/1/6", "5;5/2/1", "0,-2;" })
                {
                    File.AppendAllText(data, part);
                    received.Invoke(SerialPortCtl.GetInstance(), new object[] { port, null });
                }
            }
            File.Delete(data);
            Assert.Equal(new[] {
                "keybd_event vk=65 scan=0 flags=0",
                "keybd_event vk=65 scan=0 flags=2",
                "mouse_event flags=1 dx=10 dy=-2 data=0",
            }, File.ReadAllLines(log));
        }

        /// <summary>
        /// The flags are the Win32 mouse_event values. Action 3 clicks each listed button (1 left
        /// 2/4, 2 right 8/16, 4 middle 32/64). Action 4 scrolls the vertical wheel (2048) and
        /// action 5 the horizontal one (4096), each passing the amount as data. The last three
        /// cases log nothing: an unknown action code, a non-numeric move, and a missing section.
        /// </summary>
        [Theory]
        [InlineData("5/3/2", "mouse_event flags=8 dx=0 dy=0 data=0", "mouse_event flags=16 dx=0 dy=0 data=0")]
        [InlineData("5/3/1,4", "mouse_event flags=2 dx=0 dy=0 data=0", "mouse_event flags=4 dx=0 dy=0 data=0",
            "mouse_event flags=32 dx=0 dy=0 data=0", "mouse_event flags=64 dx=0 dy=0 data=0")]
        [InlineData("5/4/-120", "mouse_event flags=2048 dx=0 dy=0 data=-120")]
        [InlineData("5/5/120", "mouse_event flags=4096 dx=0 dy=0 data=120")]
        [InlineData("5/9/1")]
        [InlineData("5/2/1,2,x,-40")]
        [InlineData("5/2")]
        public void EachPacketSendsTheEventsOfItsActionCode(string packet, params string[] expected)
        {
            Assert.Equal(expected, Replay(packet));
        }

        [Theory]
        [InlineData("5/2/1,x")]
        [InlineData("0/1/16,x")]
        public void ContentThatIsNotANumberThrowsBeforeAnyInput(string packet)
        {
            Assert.Throws<FormatException>(() => Replay(packet));
            // The empty log shows that all contents are parsed before any event: in "0/1/16,x",
            // Shift is never pressed.
            Assert.Empty(File.ReadAllLines(log));
        }

        [Fact]
        public void PacketKeepsItsSectionsOnlyWhenTheyAreThreeAndItsMoveOnlyWhenNumeric()
        {
            // Four sections instead of three leave the type, the action and the contents all
            // unset.
            RennorexPacket wrongCount = new RennorexPacket("5/2/1/2");
            Assert.Null(wrongCount.getTypeKeyboard());
            Assert.Null(wrongCount.getTypeAction());
            Assert.Empty(wrongCount.getContentsList());
            Assert.Equal(new[] { "30", "-40" }, new RennorexPacket("5/2/1,2,30,-40").getContentsList());
            Assert.Empty(new RennorexPacket("5/2/1,2,x,-40").getContentsList());
        }
    }
}
