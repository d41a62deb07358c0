/*
 * Circular queue of 50000 expression elements shared by writers using FifoWriter and the
 * FifoReader thread. _positionRead is the last slot read and _positionWrite is the next slot to
 * fill, so starting at 0 and 1 means the queue is empty. Each side blocks on a
 * TaskCompletionSource, and the opposite side completes it once it has moved its own position.
 */
using System.Threading;
using System.Threading.Tasks;

namespace TestPrecs
{
    class Fifo
    {
        private TaskCompletionSource<int> readTaskToComplete;
        private TaskCompletionSource<int> writeTaskToComplete;
        private object monRead;
        private object monWrite;
        private ExpressionElement[] _tabCirculaire;
        private int _positionRead;
        private int _positionWrite;

        public Fifo()
        {
            this.monRead = new object();
            this.monWrite = new object();
            _tabCirculaire = new ExpressionElement[50000];
            _positionRead = 0;
            _positionWrite = 1;
        }

        private void IncrementeRead()
        {
            Interlocked.Increment(ref _positionRead);
            // Wraps the position to 0 once it reaches the array length: 49999 steps to 50000 and
            // then back to 0.
            Interlocked.CompareExchange(ref _positionRead, 0, _tabCirculaire.Length);
        }

        private void IncrementeWrite()
        {
            Interlocked.Increment(ref _positionWrite);
            Interlocked.CompareExchange(ref _positionWrite, 0, _tabCirculaire.Length);
        }
                    
        private void WaitUntilRead()
        {
            Monitor.Enter(monRead);
            // The writer has caught up with the reader, so it waits on a task that Read completes
            // after advancing.
            if (_positionWrite == _positionRead)
            {
                readTaskToComplete = new TaskCompletionSource<int>();
                Monitor.Exit(monRead);
                readTaskToComplete.Task.Wait();
                Monitor.Enter(monRead);
                readTaskToComplete= null;
                Monitor.Exit(monRead);
            }
            else
                Monitor.Exit(monRead);
        }

        private void WaitUntilWrite()
        {
            Monitor.Enter(monWrite);
            // Nothing is left to read, as at the start where 0 + 1 equals 1, so the reader waits
            // for the next Write to complete the task.
            if ((_positionRead + 1) % _tabCirculaire.Length == _positionWrite)
            {
                writeTaskToComplete = new TaskCompletionSource<int>();
                Monitor.Exit(monWrite);
                writeTaskToComplete.Task.Wait();
                Monitor.Enter(monWrite);
                writeTaskToComplete = null;
                Monitor.Exit(monWrite);
            }
            else
                Monitor.Exit(monWrite);
        }

        public void Write(ExpressionElement ee)
        {
            WaitUntilRead();
            Monitor.Enter(monWrite);
            // The slot is filled before the write position moves, so the reader's emptiness check
            // never passes an element that is not yet stored.
            _tabCirculaire[_positionWrite] = ee;
            IncrementeWrite();
            if (writeTaskToComplete != null && !writeTaskToComplete.Task.IsCompleted)
                writeTaskToComplete.SetResult(_positionWrite);
            Monitor.Exit(monWrite);
        }

        public ExpressionElement Read()
        {
            WaitUntilWrite();
            Monitor.Enter(monRead);
            // The read position advances first, and the element is then taken from the new
            // position.
            IncrementeRead();
            if (readTaskToComplete != null && !readTaskToComplete.Task.IsCompleted)
                readTaskToComplete.SetResult(_positionRead);
            ExpressionElement ee = _tabCirculaire[_positionRead];
            Monitor.Exit(monRead);
            return ee;
        }
    }
}
