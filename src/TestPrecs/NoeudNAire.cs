/*
 * Builds an n-ary expression tree from the elements a Fifo yields and walks it back out as
 * Nodules. Do reads one nesting level, recursing on each open element, then regroups that level by
 * operator priority through Operande. Nodules then emits each element's opening, its children's
 * nodules and its closing, depth first.
 */
using System;
using System.Collections.Generic;

namespace TestPrecs
{
    class NoeudNAire
    {
        private NoeudNAire _parent;
        public ExpressionElement element;
        public List<NoeudNAire> fils;

        public NoeudNAire(NoeudNAire parent)
        {
            _parent = parent;
            fils = new List<NoeudNAire>();
        }

        public List<NoeudNAire> Do(Fifo fifo, ref bool fin)
        {
            List<NoeudNAire> suite = new List<NoeudNAire>();
            while (!fin)
            {
                ExpressionElement ee = fifo.Read();
                if (ee == null)
                    fin = true;
                else if (ee is CloseExpressionElement || ee is CloseParentheseElement)
                {
                    if (_parent == null)
                        throw new Exception(string.Format("'{0}' closes nothing", ee.Name));
                    // A close must match this node's kind of open, so in "(a;b)" a
                    // close-expression meets an open-bracket and fails here.
                    if ((ee is CloseExpressionElement) != (element is OpenExpressionElement))
                        throw new Exception(string.Format("'{0}' cannot close '{1}'", ee.Name, element.Name));
                    break;
                }
                else
                {
                    NoeudNAire n = new NoeudNAire(this);
                    n.element = ee;
                    if (ee is OpenExpressionElement || ee is OpenParentheseElement)
                        n.fils = n.Do(fifo, ref fin);
                    suite.Add(n);
                }
            }
            // Reaching the end inside a bracket fails, while an expression still open at the end
            // is accepted.
            if (fin && element is OpenParentheseElement)
                throw new Exception("'open-bracket' is never closed");

            List<NoeudNAire> resultat = new List<NoeudNAire>();
            int position = 0;
            // Starting from int.MinValue lets any binary operator join. Each call consumes one
            // operand with its operators, so operands with no operator between them come back as
            // separate results.
            while (position < suite.Count)
                resultat.Add(Operande(suite, ref position, int.MinValue));
            return resultat;
        }

        // prend un opérande puis les opérateurs binaires de priorité plus haute que priorité
        private static NoeudNAire Operande(List<NoeudNAire> suite, ref int position, int priorité)
        {
            if (position == suite.Count)
                throw new Exception(string.Format("'{0}' without its operand", suite[position - 1].element.Name));
            NoeudNAire gauche = suite[position++];
            if (gauche.element is OperateurBinaireElement)
                throw new Exception("'binary-operator' without its left operand");
            // A unary operator's operand takes in every binary operator of strictly higher
            // priority. With neg at 3, "-a*b" gives (* (- a) b); with not at 1, "!a*b" gives (! (*
            // a b)).
            if (gauche.element is OperateurUnaireElement)
                gauche.fils.Add(Operande(suite, ref position, gauche.element.priorité));
            // The strict comparison makes equal priorities left-associative: for "a+b+c" the inner
            // call at priority 1 stops before the second +, giving (+ (+ a b) c).
            while (position < suite.Count && suite[position].element is OperateurBinaireElement
                && suite[position].element.priorité > priorité)
            {
                NoeudNAire op = suite[position++];
                op.fils.Add(gauche);
                op.fils.Add(Operande(suite, ref position, op.element.priorité));
                gauche = op;
            }
            return gauche;
        }

        public IEnumerable<Nodule> Nodules
        {
            get
            {
                // Context push and close elements yield a single nodule and their children are not
                // walked; the root, whose element is null, yields only its children.
                if (element is PushContextElement)
                    yield return new NoduleContextChange((PushContextElement)element);
                else if (element is CloseContextElement)
                    yield return new NoduleContextStop((CloseContextElement)element);
                else
                {
                    if (element != null)
                        yield return new Nodule(element, true);
                    foreach (NoeudNAire n in fils)
                        foreach (Nodule nodule in n.Nodules)
                            yield return nodule;
                    if (element != null)
                        yield return new Nodule(element, false);
                }
            }
        }
    }
}
