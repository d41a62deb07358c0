/*
 * Producer handle over a Fifo. ecrire passes each element to Fifo.Write, which may block while the
 * queue is full.
 */
namespace TestPrecs
{
    class FifoWriter
    {
        private Fifo _fifo;

        public FifoWriter(Fifo fifo)
        {
            _fifo = fifo;
        }

        public Fifo Fifo
        {
            get { return _fifo; }
        }

        public void ecrire(ExpressionElement element)
        {                       
            _fifo.Write(element);
        }
    }    
}
