using System.Linq;
using System.Xml.Linq;
using TestPrecedences;

namespace TestPrecedences.Tests
{
    /// <summary>
    /// The example grammars of parse-tree.md, and a short form of result.xml
    /// </summary>
    static class Grammars
    {
        /// <summary>
        /// Priority defaults to 1 and the target context to empty.
        /// </summary>
        public static GrammarItem Rule(string name, string type, string lexic, int priority = 1, string context = "")
        {
            GrammarItem rule = new GrammarItem();
            rule.Name = name;
            rule.Type = type;
            rule.LexicWord = lexic;
            rule.Priority = priority;
            rule.ContextChange = context;
            return rule;
        }

        /// <summary>
        /// Fills the start context "default" with the first example (after a rule with no lexic word yet), and adds the context "args"
        /// </summary>
        public static void Fill(GrammarItemList grammar)
        {
            // Priorities set the binding order. times (2) binds tighter than plus (1) and neg (3)
            // tighter than both, while not (1) binds looser than times, so !a*b gives !(a*b).
            grammar.Contexts[0].Rules.AddRange(new[] {
                Rule("unfinished", "ELEM", ""), Rule("id", "ELEM", "[a-z]+"), Rule("num", "ELEM", "[0-9]+"),
                Rule("plus", "OP_BIN", @"\+", 1), Rule("times", "OP_BIN", @"\*", 2),
                Rule("neg", "OP_UN", "-", 3), Rule("not", "OP_UN", "!", 1),
                Rule("open", "PAR_ON", @"\("), Rule("close", "PAR_OFF", @"\)"),
                Rule("end", "LIST", ";"), Rule("call", "CTX_CHG", @"\[", 1, "args") });
            GrammarContext args = new GrammarContext("args", "Arguments");
            args.Rules.AddRange(new[] { Rule("id", "ELEM", "[a-z]+"), Rule("comma", "LIST", ","), Rule("back", "CTX_STP", @"\]") });
            grammar.Contexts.Add(args);
        }

        /// <summary>
        /// [..] an expression, {..} a bracket, (op ..) an operator, a term or a statement by its text
        /// </summary>
        public static string Short(XElement e)
        {
            // Children are shortened first and joined by spaces; the tree of "a+b" becomes "[(+ a
            // b)]".
            string inner = string.Join(" ", e.Elements().Select(Short));
            switch (e.Name.LocalName)
            {
                case "ParseResult": return inner;
                case "open-expression": return "[" + inner + "]";
                case "open-bracket": return "{" + inner + "}";
                case "binary-operator":
                case "unary-operator": return "(" + (string)e.Attribute("operator") + " " + inner + ")";
                // A term or statement gives its text, gathered from all its descendants.
                default: return e.Value;
            }
        }
    }
}
