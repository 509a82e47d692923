/*
 * Holds one shared SerilogSinksLocal, created the first time SLog is used.
 */
using Serilog;

namespace Sydevik.Log
{
    public class SLog
    {
       
        public static ILogger Logger { get; }

        static SLog()
        {
            Logger = new SerilogSinksLocal();
        }
    }
}
