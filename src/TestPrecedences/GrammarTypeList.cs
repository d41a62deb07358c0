using System.Collections.Generic;
using System.Linq;

namespace TestPrecedences
{
    /// <summary>
    /// Class to encapsulate a type of semantic result with its name
    /// </summary>
    class NameValueGrammarType
    {
        /// <summary>
        /// The short code used for lookup, such as OP_BIN.
        /// </summary>
        private string name;
        /// <summary>
        /// The readable description returned by GrammarTypeList.Search.
        /// </summary>
        private string value;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">short value name</param>
        /// <param name="value">long value name</param>
        public NameValueGrammarType(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        /// <summary>
        /// Access to name field
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
        }
        /// <summary>
        /// Access to value field
        /// </summary>
        public string Value
        {
            get
            {
                return value;
            }
        }
    }

    /// <summary>
    /// List of semantic enumeration
    /// </summary>
    class GrammarTypeList : List<NameValueGrammarType>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GrammarTypeList()
        {
            // Search returns the first entry with a matching name, so a duplicate code added later
            // would never be found.
            Add(new NameValueGrammarType("NONE", "No action"));
            Add(new NameValueGrammarType("LIST", "Expression list"));
            Add(new NameValueGrammarType("CTX_CHG", "Context change"));
            Add(new NameValueGrammarType("CTX_STP", "Context stop"));
            Add(new NameValueGrammarType("PAR_ON", "Open brackets"));
            Add(new NameValueGrammarType("PAR_OFF", "Close brackets"));
            Add(new NameValueGrammarType("EXP_ON", "Open sub-expression"));
            Add(new NameValueGrammarType("EXP_OFF", "Close sub-expression"));
            Add(new NameValueGrammarType("OP_UN", "Unary operator"));
            Add(new NameValueGrammarType("OP_BIN", "Binary operator"));
            Add(new NameValueGrammarType("STA", "Statement"));
            Add(new NameValueGrammarType("ELEM", "Term"));
        }

        /// <summary>
        /// Search an item value from its name
        /// </summary>
        /// <param name="name">Selected name</param>
        /// <returns>Value of item found</returns>
        public string Search(string name)
        {
            // The match is exact and case-sensitive. A null name matches no entry.
            NameValueGrammarType val = this.Find(a => a.Name == name);
            if (val != null)
                return val.Value;
            // An unknown name yields an empty string rather than null, so callers such as
            // CSVWriter can call string methods on the result directly.
            return "";
        }
    }
}
