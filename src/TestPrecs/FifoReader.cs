/*
 * Runs the parse on its own thread, which the constructor starts. NoeudNAire.Do is given the Fifo,
 * and its result becomes the children of the root node. racine blocks until that thread finishes,
 * whether it succeeds or fails, then returns the root or throws.
 */
using System;
using System.Threading;

namespace TestPrecs
{
    class FifoReader
    {
        private ManualResetEvent _mre;
        private Fifo _fifo;
        private NoeudNAire _root;
        private Thread _t;
        private bool _bSuccess = false;
        private Exception _errorExp;

        public FifoReader(Fifo fifo)
        {
            _mre = new ManualResetEvent(false);
            _root = new NoeudNAire(null);
            _fifo = fifo;
            _t = new Thread(Run);
            _t.Start();
        }

        private void Run()
        {
            _bSuccess = true;
            bool first = false;
            try
            {
                _root.fils = _root.Do(_fifo, ref first);
                _mre.Set();
            }
            catch (Exception exp)
            {
                _bSuccess = false;
                _errorExp = exp;
                _mre.Set();
                Thread.CurrentThread.Abort(exp);
            }
        }

        public NoeudNAire racine
        {
            get
            {
                // Run sets this event on success and on failure alike. A failure surfaces as an
                // exception with the message "Parsing error", whose inner exception is the one Run
                // caught.
                _mre.WaitOne();
                if (_bSuccess)
                    return _root;
                else
                    throw new Exception("Parsing error", this._errorExp);
            }
        }
    
        public void Abort()
        {
            _t.Abort();
        }
    }
}
