/*
 * Maps a string key to an ExpressionListe and creates a new, empty list the first time a key is
 * read.
 */
using System;
using System.Collections;

namespace TestPrecs
{
    class ExpressionListes
    {
        private Hashtable _ht;

        public ExpressionListes()
        {
            _ht = new Hashtable();
        }

        public ExpressionListe this[string s, Fifo f]
        {
            get
            {
                // The Fifo argument counts only when the key is new; later reads and any set
                // ignore it.
                if (!_ht.Contains(s))
                {
                    ExpressionListe el = new ExpressionListe(f);
                    _ht[s] = el;
                }
                return (ExpressionListe)_ht[s];
            }
            set
            {
                _ht[s] = value;
            }
        }
    }
}
