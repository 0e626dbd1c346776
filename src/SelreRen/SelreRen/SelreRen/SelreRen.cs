/*
 * Sends queued output commands over TCP from one background thread and reports each reply through
 * a callback. GetInstance creates the object and starts the worker, and AddToOutputQueue then
 * feeds it commands. Each attempt opens a new connection, writes two bytes and passes back the
 * first reply byte. Set the callback before queuing commands.
 */
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;
using RALVIZO.SELREREN.Base;
using RALVIZO.SELREREN.Model;

namespace RALVIZO.SELREREN
{
    class SelreRen
    {
        public InputResult SelreRenInputResultCallBack;
        BlockingCollection<IoOutputModel> outputQueue = new();

        public static SelreRen GetInstance(string ip, int port, int timeout, int retryCount, int retryWait)
        {
            SelreRen selreren = new();
            new Thread(() =>
            {
                foreach (IoOutputModel ioOutputModel in selreren.outputQueue.GetConsumingEnumerable())
                {
                    // A command gets up to retryCount attempts, with a pause of retryWait ms after
                    // each failure; if every attempt fails the command is dropped, and a
                    // retryCount of 0 sends nothing.
                    for (int i = 0; i < retryCount; i++)
                    {
                        try
                        {
                            using TcpClient client = new(ip, port) { ReceiveTimeout = timeout };
                            // For example, OUT_3 with OUT_ON sends the bytes {3, 1}.
                            client.GetStream().Write(new byte[] { (byte)ioOutputModel.IoNumber, (byte)ioOutputModel.IoAction });
                            // ReadByte gives -1 if the peer closes the connection without
                            // replying.
                            selreren.SelreRenInputResultCallBack(client.GetStream().ReadByte());
                            break;
                        }
                        catch
                        {
                            Thread.Sleep(retryWait);
                        }
                    }
                }
            }) { IsBackground = true }.Start();
            return selreren;
        }

        public void AddToOutputQueue(IoOutputModel ioOutputModel)
        {
            outputQueue.Add(ioOutputModel);
        }
    }
}
