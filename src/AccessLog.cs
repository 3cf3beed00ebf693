using System.Threading;
using System.Collections.Concurrent;


namespace Magnetic_Rotary_Encoder_GUI
{
    /// <summary>
    /// Owns a thread that takes a queued sample every 1 ms and drops it. CloseLog stops it. CloseLog
    /// and Save produce no output.
    /// </summary>
    public class AccessLog : DataLog
    {
        public AccessLog()
        {
            // to allow concurrency
            _x_DataToQueue = new ConcurrentQueue<Data>();

            // task dedicated to saving data
            _x_SaverTaskHandler = new Thread(xAdderTaskManager);
            // A background thread, so a log that is never closed does not keep the program running.
            _x_SaverTaskHandler.IsBackground = true;
            _x_SaverTaskHandler.Start();
        }

        public override void CloseLog()
        {
            _x_SaverTaskHandler.Abort();
        }

        public override void Save(string __str_path)
        {
            
        }

        private void xAdderTaskManager()
        {
            Data x_data;

            while (true)
            {
                _x_DataToQueue.TryDequeue(out x_data);


                Thread.Sleep(1);
            }
        }
    }
}
