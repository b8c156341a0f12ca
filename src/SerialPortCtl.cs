/*
 * Owns the single serial port that packets arrive on and hands each complete packet to
 * CommonAction. GetInstance creates the instance on first call and applies default line settings;
 * Open attaches the receive handler and Close drops partly received text. Each DataReceived event
 * prepends the unfinished tail kept in sRecvRest, splits on the packet end character and keeps the
 * new tail. It then passes on, in arrival order, each packet that has a keyboard type, an action
 * type and at least one content entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.IO.Ports;

using TrayRennoRex.rennorex.com;
using TrayRennoRex.rennorex.protocol;
using TrayRennoRex.rennorex.action;

namespace TrayRennoRex
{
    /// <summary>
    ///  シリアルポート通信クラス
    /// </summary>
    class SerialPortCtl
    {
        //ポート名
        private const string PORT_PORTNAME = @"COM6";
        //ボーレート
        private const int PORT_BAUDRATE = 9600;
        //データビット
        private const int PORT_DATABITS = 8;

        /// <summary>
        /// シリアルポート
        /// </summary>
        public SerialPort serialPort = null;

        // アクションクラス
        private CommonAction commonAction = null;

        // 前回の受信でパケット終端文字まで届かなかった残り
        private string sRecvRest = "";

        /// <summary>
        /// インスタンス生成
        /// </summary>
        private SerialPortCtl()
        {
            serialPort = new SerialPort();
            commonAction = new CommonAction();
        }

        private static SerialPortCtl serialPortCtl;

        /// <summary>
        /// インスタンス呼び出し
        /// </summary>
        /// <returns></returns>
        public static SerialPortCtl GetInstance()
        {
            if (serialPortCtl == null)
            {
                serialPortCtl = new SerialPortCtl();
                // Defaults are applied only on first creation, so later GetInstance calls keep a
                // port name or baud rate set through Open(string, int).
                serialPortCtl.Initiallize();
            }

            return serialPortCtl;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initiallize()
        {
            serialPort.PortName = PORT_PORTNAME;
            serialPort.BaudRate = PORT_BAUDRATE;
            serialPort.DataBits = PORT_DATABITS;
            serialPort.Parity = Parity.None;
            serialPort.StopBits = StopBits.One;
            serialPort.Handshake = Handshake.None;
            serialPort.Encoding = Encoding.UTF8;
        }

        /// <summary>
        /// シリアルポートオープン
        /// </summary>
        /// <param name="sPortName"></param>
        /// <param name="nBaudRate"></param>
        /// <returns></returns>
        public int Open(string sPortName, int nBaudRate)
        {
            // Later calls to the parameterless Open() keep this port name and baud rate.
            serialPort.PortName = sPortName;
            serialPort.BaudRate = nBaudRate;
            return Open();
        }

        /// <summary>
        /// シリアルポートオープン
        /// </summary>
        /// <returns></returns>
        public int Open()
        {
            // Returns 0 when the port opened and -1 when opening threw, in which case the error
            // has already been shown in a message box.
            int nRet = -1;
            Logger.WriteLine("Open()");
            try
            {
                serialPort.Open();
                // Removing before adding keeps exactly one subscription, so reopening after Close
                // does not make each received chunk get processed twice.
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(SerialPortReceivedData);
                serialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPortReceivedData);
                nRet = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return nRet;
        }

        /// <summary>
        /// シリアルポートクローズ
        /// </summary>
        public void Close()
        {
            Logger.WriteLine("Close()");
            serialPort.Close();
            // Clearing the tail stops a packet cut off by closing from being joined to the first
            // data of the next session.
            sRecvRest = "";
        }

        /// <summary>
        /// シリアルからの受信動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerialPortReceivedData(Object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort serialPort = (SerialPort)sender;
                // Reads only what has arrived so far; the text after the last packet end waits
                // for the next event.
                int inBuffer = serialPort.BytesToRead;

                if (inBuffer > 0)
                {
                    //受け取ったデータの読み込み
                    byte[] buffer = new byte[inBuffer];
                    serialPort.Read(buffer, 0, inBuffer);
                    // Decoding as ASCII turns any byte above 127 into '?'.
                    string sRecvData = sRecvRest + Encoding.ASCII.GetString(buffer);

                    //パケットに分割
                    string[] sRecvPackets = sRecvData.Split(ComConstants.PACKET_END);
                    // e.g. "1/1/a;1/" splits to ["1/1/a", "1/"], so "1/" waits for the next event;
                    // data ending in ';' leaves an empty tail.
                    sRecvRest = sRecvPackets[sRecvPackets.Length - 1];
                    sRecvPackets[sRecvPackets.Length - 1] = "";

                    //テスト機能
                    if (Logger.IsSave())
                    {
                        Logger.Write("Recv:" + sRecvData);
                    }

                    //受信パケットの解析
                    RennorexPacket rcvPacket = null;
                    List<RennorexPacket> rcvPacketList = new List<RennorexPacket>();

                    foreach (string rcvPacketStr in sRecvPackets)
                    {
                        // The unfinished last entry has been emptied, e.g. "5/2/10,20;5/" gives
                        // ["5/2/10,20", ""]; empty entries are skipped.
                        if (rcvPacketStr != null && !rcvPacketStr.Equals(""))
                        {
                            rcvPacket = new RennorexPacket(rcvPacketStr);
                            // getContentsList never returns null, so the Count check does the
                            // rejecting; text without exactly three sections leaves the keyboard
                            // type null.
                            if (rcvPacket.getTypeKeyboard() != null
                                && rcvPacket.getTypeAction() != null
                                && rcvPacket.getContentsList() != null
                                && rcvPacket.getContentsList().Count > 0)
                            {
                                rcvPacketList.Add(rcvPacket);
                            }
                        }
                    }

                    //アクションの登録
                    foreach (RennorexPacket procPacket in rcvPacketList)
                    {
                        // A foreach variable cannot be passed by ref, so each packet is copied
                        // into a local first.
                        rcvPacket = procPacket;
                        commonAction.Action(ref rcvPacket);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure, including one from an action, is logged and the remaining packets of
                // this chunk are skipped.
                Logger.Write(ex.Message);
            }
        }
    }
}
