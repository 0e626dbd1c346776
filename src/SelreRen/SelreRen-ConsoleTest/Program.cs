/*
 * Reads a device address and a delay, then loops forever over outputs 1 to 6, queuing an on and
 * then an off command for each with a sleep after each, while printing values passed to the input
 * callback.
 */
using System;
using RALVIZO.SELREREN;
using RALVIZO.SELREREN.Base;
using RALVIZO.SELREREN.Managements.IoManagement;
using RALVIZO.SELREREN.Model;

namespace RALVIZO.QUARALOR
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Ip Giriniz(192.168.2.5) :");
            string ip = Console.ReadLine();
            Console.WriteLine("Mili Saniye :");
            // The delay stays text and is parsed at each sleep, so non-numeric input throws only
            // after the first on command is queued.
            string milisecond = Console.ReadLine();

            // Needed only to bind the instance method Result as the callback.
            Program program = new Program();

            SelreRen selreren = SelreRen.GetInstance(ip, 1001, 30000, 3, 50);
            selreren.SelreRenInputResultCallBack = new InputResult(program.Result);

            while (true)
            {
                for (int i = 1; i <= 6; i++)
                {
                    IoOutputModel ioOutputModel = new IoOutputModel();
                    ioOutputModel.IoAction = IoAction.OUT_ON;
                    ioOutputModel.IoNumber = (IoNumber)i;
                    selreren.AddToOutputQueue(ioOutputModel);
                    
                    // With 500 entered, each output stays on about 500 ms and one pass over six
                    // outputs takes about 6 s.
                    System.Threading.Thread.Sleep(int.Parse(milisecond));

                    ioOutputModel = new IoOutputModel();
                    ioOutputModel.IoAction = IoAction.OUT_OFF;
                    ioOutputModel.IoNumber = (IoNumber)i;
                    selreren.AddToOutputQueue(ioOutputModel);

                    System.Threading.Thread.Sleep(int.Parse(milisecond));
               }
            }
        }

        /// <summary>
        /// Prints each reported integer as Result= followed by the value.
        /// </summary>
        public void Result(int result)
        {
            Console.WriteLine("Result=" + result);
        }
    }
}
