/*
 * Checks the parse tree without running the form's parse. Write feeds the text to the rules one
 * character at a time, and Tree prints the result through MainBox's private WriteToXml, shortened
 * by Grammars.Short. Other tests cover the Fifo and the faults raised while building the tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using TestPrecedences;
using TestPrecs;
using Xunit;

namespace TestPrecedences.Tests
{
    /// <summary>
    /// The tree that FifoReader builds from what the rules write into each working context
    /// </summary>
    public class ParseTreeTests
    {
        /// <summary>
        /// Writes each character of the text with the first rule of the current context that matches it, as MainBox.check does
        /// </summary>
        private static List<WorkingContext> Write(string text)
        {
            GrammarItemList grammar = new GrammarItemList();
            Grammars.Fill(grammar);
            WorkingContext.Init();
            WorkingContext b = new WorkingContext(grammar.ContextToStart);
            b.Open();
            List<WorkingContext> workingContexts = new List<WorkingContext> { b };
            foreach (char c in text)
            {
                // Each character is matched whole against "^(lexic)$", so every token is one
                // character long, and the first rule, whose lexic is empty, never matches.
                GrammarItem rule = b.ContextRules.Find(r => Regex.IsMatch(c.ToString(), "^(" + r.LexicWord + ")$"));
                // Write receives the list of working contexts and returns the one the next
                // character is written into.
                b = new LexicItem(b, rule, c.ToString()).Write(workingContexts, grammar.Contexts);
            }
            foreach (WorkingContext wC in workingContexts)
            {
                if (wC.List != null)
                    wC.Expression.PushListe(wC.List);
                wC.Expression.Terminate();
            }
            return workingContexts;
        }

        /// <summary>
        /// The text's result.xml as MainBox.WriteToXml prints it, in its short form
        /// </summary>
        private static string Tree(string text)
        {
            List<WorkingContext> workingContexts = Write(text);
            StringWriter sw = new StringWriter();
            using (MainBox box = Ui.NewMainBox())
            using (XmlWriter writer = XmlWriter.Create(sw))
            {
                writer.WriteStartElement("ParseResult");
                // WriteToXml is private, so it is reached by reflection with the first working
                // context and the whole list; the ParseResult wrapper gives Short a root.
                typeof(MainBox).GetMethod("WriteToXml", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(box, new object[] { writer, workingContexts[0], workingContexts });
                writer.WriteEndElement();
            }
            return Grammars.Short(XElement.Parse(sw.ToString()));
        }

        /// <summary>
        /// not, at priority 1, takes a*b whole but only a in "!a+b", as + is not higher than 1; a
        /// trailing ';' leaves an empty last expression.
        /// </summary>
        [Theory]
        [InlineData("a*b+c", "[(+ (* a b) c)]")]
        [InlineData("a+b+c", "[(+ (+ a b) c)]")]
        [InlineData("-a*b", "[(* (- a) b)]")]
        [InlineData("!a*b", "[(! (* a b))]")]
        [InlineData("!a+b", "[(+ (! a) b)]")]
        [InlineData("(a+b)*c", "[(* {(+ a b)} c)]")]
        [InlineData("()", "[{}]")]
        [InlineData("a;b+c;", "[a] [(+ b c)] []")]
        public void OperatorsTakeTheirOperandsByPriority(string text, string tree)
        {
            Assert.Equal(tree, Tree(text));
        }

        [Fact]
        public void FifoWrapsAroundItsArrayAndWaitsWhenEmpty()
        {
            Fifo fifo = new Fifo();
            ExpressionElement element = new OperateurBinaireElement(1);
            // 49999 writes come before any read, and each read must return the written element;
            // then a read on the empty Fifo blocks until the next write.
            for (int i = 1; i < 50000; i++)
                fifo.Write(element);
            for (int i = 1; i < 50000; i++)
                Assert.Same(element, fifo.Read());
            Task<ExpressionElement> read = Task.Run(() => fifo.Read());
            Assert.False(read.Wait(200));
            ExpressionElement last = new OperateurBinaireElement(2);
            fifo.Write(last);
            Assert.Same(last, read.Result);
        }

        /// <summary>
        /// In "f[x,y]" call's element follows f and the args context's expressions come back
        /// nested; ']' returns to default, so ";g[y]" starts a new expression.
        /// </summary>
        [Theory]
        [InlineData("f[x,y]", "[f call [[x] [y]]]")]
        [InlineData("f[x];g[y]", "[f call [[x]]] [g call [[y]]]")]
        public void ContextChangeAndStopSwitchWorkingContexts(string text, string tree)
        {
            Assert.Equal(tree, Tree(text));
        }

        [Theory]
        [InlineData("a+", "'binary-operator' without its operand")]
        [InlineData("*a", "'binary-operator' without its left operand")]
        [InlineData("-", "'unary-operator' without its operand")]
        [InlineData("a)", "'close-bracket' cannot close 'open-expression'")]
        [InlineData("(a;b)", "'close-expression' cannot close 'open-bracket'")]
        [InlineData("(a", "'open-bracket' is never closed")]
        public void FaultsReachRacineAsParsingError(string text, string fault)
        {
            // Errors thrown while building the tree surface as an Exception "Parsing error" whose
            // inner exception carries the message.
            Exception e = Assert.Throws<Exception>(() => Write(text)[0].Reader.racine);
            Assert.Equal("Parsing error", e.Message);
            Assert.Equal(fault, e.InnerException.Message);
        }
    }
}
