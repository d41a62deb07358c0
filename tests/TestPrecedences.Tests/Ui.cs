using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TestPrecedences;
using Xunit;

// Forms and result.xml are shared: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TestPrecedences.Tests
{
    /// <summary>
    /// Reaches the controls of a MainBox built as Program builds it
    /// </summary>
    static class Ui
    {
        public static MainBox NewMainBox()
        {
            return new MainBox(new GrammarItemList());
        }

        public static T Get<T>(this MainBox box, string field)
        {
            // A misspelled or non-private field name makes GetField return null, so this throws.
            return (T)typeof(MainBox).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        public static bool PumpUntil(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                // Runs queued window messages so form events fire while the test waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checked again so a condition met during the last pump still counts.
            return done();
        }
    }
}
