/*
 * Builds a stream of expression elements and hands it to a Fifo, which the parsing thread of a
 * FifoReader reads. Expression writes each element to the Fifo as soon as a Push or Pop method is
 * called. ExpressionListe overrides the same methods to hold elements back until PushListe copies
 * them, in order, into the Fifo. The element classes differ only in the name tag each constructor
 * sets and in the priority, title, context and attribute data they carry.
 */
namespace TestPrecs
{
    class Expression
    {
        private FifoWriter _fw;

        public Expression(Fifo f)
        {
            // This writer sits on the Fifo passed in, and every writer on the same Fifo feeds the
            // same queue.
            _fw = new FifoWriter(f);
        }

        public void PushListe(ExpressionListe el)
        {
            // Walks the buffered list through ExpressionListe.GetEnumerator, casting each item to
            // ExpressionElement, and writes the items in the order they were pushed. The list
            // itself is left unchanged.
            foreach (ExpressionElement expElem in el)
                _fw.ecrire(expElem);
        }

        public virtual void PushParenthese()
        {
            _fw.ecrire(new OpenParentheseElement());
        }

        public virtual void PopParenthese()
        {
            _fw.ecrire(new CloseParentheseElement());
        }

        public virtual void PushExpression()
        {
            _fw.ecrire(new OpenExpressionElement());
        }

        public virtual void PopExpression()
        {
            _fw.ecrire(new CloseExpressionElement());
        }

        /// <summary>
        /// The attribute strings are stored as given, for example the "operator=..." and
        /// "returnType=..." pairs built by GrammarItem.
        /// </summary>
        public virtual void PushOperateurBinaire(int priorité, params string[] attributes)
        {
            _fw.ecrire(new OperateurBinaireElement(priorité, attributes));
        }

        public virtual void PushOperateurUnaire(int priorité, params string[] attributes)
        {
            _fw.ecrire(new OperateurUnaireElement(priorité, attributes));
        }

        public virtual void PushInstruction(string name, params string[] attributes)
        {
            // Statements and terms always get priority 1; only the operator pushes carry a rule's
            // priority.
            _fw.ecrire(new InstructionElement(name, 1, attributes));
        }

        public virtual void PushTerme(string name, params string[] attributes)
        {
            _fw.ecrire(new TermeElement(name, 1, attributes));
        }

        public virtual void PushContext(string contextName, params string[] attributes)
        {
            _fw.ecrire(new PushContextElement(contextName, attributes));
        }

        public virtual void CloseContext(string contextName, params string[] attributes)
        {
            _fw.ecrire(new CloseContextElement(contextName, attributes));
        }

        public void Terminate()
        {
            // Writes null into the Fifo as an element, and like any other push it waits while the
            // queue is full.
            _fw.ecrire(null);
        }
    }

    class ExpressionElement
    {
        /// <summary>
        /// Operator precedence. Brackets, sub-expression markers and context markers use 0, and
        /// statements and terms use 1.
        /// </summary>
        public int priorité;
        public string[] attributes;
        /// <summary>
        /// Each subclass constructor sets this tag, and Name reads it back.
        /// </summary>
        protected string _name;

        protected ExpressionElement(int priorité, params string[] attributes)
        {
            this.priorité = priorité;
            this.attributes = attributes;
        }

        public string Name 
        {
            get { return _name; }
        }
    }

    class OperateurBinaireElement : ExpressionElement
    {
        public OperateurBinaireElement(int priorité, params string[] attributes)
            : base(priorité,attributes)
        {
            _name = "binary-operator";
        }
    }

    class OperateurUnaireElement : ExpressionElement
    {
        public OperateurUnaireElement(int priorité, params string[] attributes)
            : base(priorité, attributes)
        {
            _name = "unary-operator";
        }
    }

    class InstructionElement : ExpressionElement
    {
        public string title;
        public InstructionElement(string title, int priorité, params string[] attributes)
            : base(priorité, attributes)
        {
            _name = "statement";
            this.title = title;
        }
    }

    class TermeElement : ExpressionElement
    {
        public string title;
        public TermeElement(string title, int priorité, params string[] attributes)
            : base(priorité, attributes)
        {
            _name = "term";
            this.title = title;
        }
    }

    class OpenParentheseElement : ExpressionElement
    {
        public OpenParentheseElement()
            : base(0,null)
        {
            _name = "open-bracket";
        }
    }

    class CloseParentheseElement : ExpressionElement
    {
        public CloseParentheseElement()
            : base(0, null)
        {
            _name = "close-bracket";
        }
    }

    class OpenExpressionElement : ExpressionElement
    {
        public OpenExpressionElement()
            : base(0,null)
        {
            _name = "open-expression";
        }
    }

    class CloseExpressionElement : ExpressionElement
    {
        public CloseExpressionElement()
            : base(0, null)
        {
            _name = "close-expression";
        }
    }

    class PushContextElement : ExpressionElement
    {
        /// <summary>
        /// Name of the working context entered, in the wContextN form that WorkingContext
        /// generates.
        /// </summary>
        public string context;
        public PushContextElement(string contextName, params string[] attributes)
            : base(0, attributes)
        {
            _name = "contextIn";
            context = contextName;
        }
    }

    class CloseContextElement : ExpressionElement
    {
        public string context;
        public CloseContextElement(string contextName, params string[] attributes)
            : base(0, attributes)
        {
            _name = "contextOut";
            context = contextName;
        }
    }
}
