/*
 * Buffers the expression elements of one working context instead of writing them straight to the
 * Fifo. Each overridden Push or Pop appends to an ArrayList, and Expression.PushListe later sends
 * the whole list to the Fifo in insertion order. For example, a LIST rule in GrammarItem closes
 * the current list, flushes it through the working context's Expression and starts a new one.
 */
using System.Collections.Generic;
using System.Collections;

namespace TestPrecs
{
    class ExpressionListe : Expression
    {
        private ArrayList _liste;

        /// <summary>
        /// The Fifo goes to the base class. Its writer is used only if Terminate is called, or if
        /// PushListe is called on this object.
        /// </summary>
        public ExpressionListe(Fifo f)
            : base(f)
        {
            _liste = new ArrayList();
        }

        public override void PushParenthese()
        {
            _liste.Add(new OpenParentheseElement());
        }

        public override void PopParenthese()
        {
            _liste.Add(new CloseParentheseElement());
        }

        public override void PushExpression()
        {
            _liste.Add(new OpenExpressionElement());
        }

        public override void PopExpression()
        {
            _liste.Add(new CloseExpressionElement());
        }

        public override void PushOperateurBinaire(int priorité, params string[] attributes)
        {
            _liste.Add(new OperateurBinaireElement(priorité, attributes));
        }

        public override void PushOperateurUnaire(int priorité, params string[] attributes)
        {
            _liste.Add(new OperateurUnaireElement(priorité, attributes));
        }

        public override void PushInstruction(string name, params string[] attributes)
        {
            _liste.Add(new InstructionElement(name, 1, attributes));
        }

        public override void PushTerme(string name, params string[] attributes)
        {
            _liste.Add(new TermeElement(name, 1, attributes));
        }

        public override void PushContext(string contextName, params string[] attributes)
        {
            _liste.Add(new PushContextElement(contextName, attributes));
        }

        public override void CloseContext(string contextName, params string[] attributes)
        {
            _liste.Add(new CloseContextElement(contextName, attributes));
        }

        public void Clear()
        {
            _liste.Clear();
        }

        /// <summary>
        /// Non-generic enumerator over the buffer. The foreach in Expression.PushListe relies on it
        /// and casts each item it returns.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _liste.GetEnumerator();
        }
    }

}
