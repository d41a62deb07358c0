using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TestPrecs;
using System.Collections;

namespace TestPrecedences
{
    /// <summary>
    /// Contains all parameters to define a new language
    /// </summary>
    [Serializable]
    class GrammarContext
    {
        private string contextName;
        private string contextTitle;
        private bool isStartContext;
        private List<GrammarItem> rules;
        private bool isDirty;

        /// <summary>
        /// Constructor
        /// </summary>
        public GrammarContext()
            : this("new", "give a name to this context")
        {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">name of this context</param>
        /// <param name="title">title of this context</param>
        public GrammarContext(string name, string title)
        {
            isDirty = false;
            contextName = name;
            contextTitle = title;
            isStartContext = false;
            rules = new List<GrammarItem>();
        }

        /// <summary>
        /// List of rules into this context
        /// </summary>
        [DisplayName("Rules"), Browsable(false), Description("Grammar rules")]
        public List<GrammarItem> Rules
        {
            get { return rules; }
        }

        /// <summary>
        /// Is it the starter context name?<br />
        /// At least one context must be true, and only one context
        /// </summary>
        [Description("True if it is the context to start")]
        [Browsable(true), DisplayName("Start")]
        public bool IsStartContext
        {
            get { return isStartContext; }
            set { isStartContext = value; isDirty = true; }
        }

        /// <summary>
        /// The name of the context
        /// </summary>
        [Description("The name of the context")]
        [Browsable(true), DisplayName("Name")]
        public string Name
        {
            // A null name reads back as empty. CTX_CHG lookups compare against this value.
            get { if (contextName == null) return ""; return contextName; }
            set { contextName = value; isDirty = true; }
        }

        /// <summary>
        /// The title of the context
        /// </summary>
        [Browsable(true), Description("the title of the context"), DisplayName("Title")]
        public string Title
        {
            get { if (contextTitle == null) return ""; return contextTitle; }
            set { contextTitle = value; isDirty = true; }
        }

        /// <summary>
        /// Indicates if it is necessary to save with non dirty of all items
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // The flag latches. Once any rule has been seen dirty, this stays true even if
                // that rule is later flushed on its own; only Flush clears it.
                if (isDirty == false)
                {
                    foreach (GrammarItem item in rules)
                    {
                        if (item.IsDirty == true)
                        {
                            isDirty = true;
                            break;
                        }
                    }
                }
                return isDirty;
            }
        }

        /// <summary>
        /// Reset all dirty flag
        /// </summary>
        public void Flush()
        {
            isDirty = false;
            foreach (GrammarItem item in rules)
            {
                item.Flush();
            }
        }
    }

    /// <summary>
    /// This class is intend to wrap all run-time working context to 
    /// parse expression with the specified context
    /// </summary>
    class WorkingContext
    {
        /// <summary>
        /// declare the initial counter
        /// </summary>
        private static int counter;
        /// <summary>
        /// working context name
        /// </summary>
        private string name;
        /// <summary>
        /// declare the stack to jump to a previous context
        /// </summary>
        private Stack<WorkingContext> stack;
        /// <summary>
        /// Declare the context containg rules
        /// </summary>
        private GrammarContext context;
        /// <summary>
        /// link to produce and consume expression
        /// </summary>
        private Fifo f;
        /// <summary>
        /// link to consume expression
        /// </summary>
        private FifoReader reader;
        /// <summary>
        /// link to produce expression
        /// </summary>
        private FifoWriter writer;
        /// <summary>
        /// link to produce expression
        /// </summary>
        private Expression expr;
        /// <summary>
        /// current expression containing literal produced
        /// </summary>
        private ExpressionListe list;

        IEnumerator<Nodule> eNodule;

        static WorkingContext()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context">Declare the context containg rules</param>
        public WorkingContext(GrammarContext context)
        {
            // The counter is incremented first, so the first working context after Init is
            // "wContext1". Names stay unique only until Init resets the counter.
            name = string.Format("wContext{0}", ++counter);
            stack = new Stack<WorkingContext>();
            this.context = context;

            // Reader, writer and Expression all share this one fifo.
            f = new Fifo();
            reader = new FifoReader(f);
            writer = new FifoWriter(f);
            expr = new Expression(f);
        }

        /// <summary>
        /// Gives the working context name currently used to identify this
        /// context 
        /// </summary>
        public string WorkingContextName
        {
            get { return name; }
        }

        /// <summary>
        /// Gives the working context rules are used
        /// </summary>
        public string ContextName
        {
            get { return context.Name; }
        }

        /// <summary>
        /// Gives the list of rules currently in use for this context
        /// </summary>
        public List<GrammarItem> ContextRules
        {
            get { return context.Rules; }
        }

        /// <summary>
        /// Gives or sets the list of expression currently built
        /// </summary>
        public ExpressionListe List
        {
            get { return list; }
            set { list = value; }
        }

        /// <summary>
        /// Gives the expression object
        /// </summary>
        public Expression Expression
        {
            get { return expr; }
        }

        /// <summary>
        /// Gives the fifo writer object
        /// </summary>
        public FifoWriter Writer
        {
            get { return writer; }
        }

        /// <summary>
        /// Gives the fifo reader object
        /// </summary>
        public FifoReader Reader
        {
            get { return reader; }
        }


        /// <summary>
        /// Helper method to re-initialize the counter
        /// </summary>
        public static void Init()
        {
            counter = 0;
        }

        /// <summary>
        /// start the enumeration
        /// </summary>
        /// <returns>IEnumerator to browse all elements</returns>
        public IEnumerator<Nodule> StartEnumeration()
        {
            // Replaces any enumeration in progress.
            eNodule = reader.racine.Nodules.GetEnumerator();
            return eNodule;
        }

        /// <summary>
        /// continue the previous enumeration
        /// </summary>
        /// <returns>IEnumerator to browse the next elements</returns>
        public IEnumerator<Nodule> ContinueEnumeration()
        {
            return eNodule;
        }

        /// <summary>
        /// Gives the type enumerator
        /// </summary>
        /// <returns>IEnumerator to browse all elements</returns>
        public IEnumerator<Nodule> GetEnumerator()
        {
            // The first call starts enumerating the root nodules. Later calls return the same
            // enumerator, so iteration resumes where it stopped. Only StartEnumeration begins
            // again from the start.
            if (eNodule != null)
                return ContinueEnumeration();
            else
                return StartEnumeration();
        }

        /// <summary>
        /// Store a previous workingcontext into our staking list
        /// </summary>
        /// <param name="storeIntoStack">The context to store</param>
        public void PushContext(WorkingContext storeIntoStack)
        {
            stack.Push(storeIntoStack);
        }

        /// <summary>
        /// Gettor for the previously stored context
        /// </summary>
        /// <returns>The context popped</returns>
        public WorkingContext PopContext()
        {
            // An empty stack throws, and the message names the grammar context rather than this
            // working context.
            if (stack.Count > 0)
                return stack.Pop();
            else
                throw new IndexOutOfRangeException(string.Format("Context '{0}' stack was empty", context.Name));
        }

        /// <summary>
        /// Start a new expression
        /// </summary>
        public void Open()
        {
            // Any list still open here is dropped without being handed to the Expression.
            list = new ExpressionListe(f);
            list.PushExpression();
        }

        /// <summary>
        /// Close a expression into the query
        /// </summary>
        /// <param name="workingContextName">the name of the working context we are closing</param>
        public void Close(string workingContextName)
        {
            // Ends the expression opened by Open before the list is marked closed and handed over.
            // The list is then nulled, so List is null until the next Open.
            list.PopExpression();
            List.CloseContext(workingContextName);
            expr.PushListe(list);
            list = null;
        }
    }

    /// <summary>
    /// Class containing all the rules for the description of the language
    /// </summary>
    [Serializable]
    class GrammarItemList
    {
        /// <summary>
        /// Contains all of the contexts
        /// </summary>
        private List<GrammarContext> contexts;
        /// <summary>
        /// Contains all of the label descriptions
        /// </summary>
        private Dictionary<string, string> texts;
        /// <summary>
        /// Indicates in order to ask a saving project if needed
        /// </summary>
        private bool isDirty;

        /// <summary>
        /// Constructor
        /// </summary>
        public GrammarItemList()
        {
            isDirty = false;
            contexts = new List<GrammarContext>();
            contexts.Add(new GrammarContext("default", "Default context"));
            // The setter marks the context dirty, so Flush is called right after. A freshly built
            // list therefore reads as not dirty, and the default context is the start context.
            contexts[0].IsStartContext = true;
            contexts[0].Flush();
            texts = new Dictionary<string, string>();
        }

        /// <summary>
        /// Gives the context to start within the task
        /// </summary>
        public GrammarContext ContextToStart
        {
            get
            {
                // If several contexts are marked as start, the first in list order wins. If none
                // is marked, this throws.
                var r = from gc in contexts where gc.IsStartContext == true select gc;
                if (r.Count() > 0)
                    return r.First();
                throw new IndexOutOfRangeException("You must select one checkbox into the list of context");
            }
        }

        /// <summary>
        /// Gives the context lists available
        /// </summary>
        public List<GrammarContext> Contexts
        {
            get { return contexts; }
        }

        /// <summary>
        /// Gives all label descriptions available
        /// </summary>
        public List<KeyValuePair<string, string>> Titles
        {
            get
            {
                // Returns a copy, so changes to the returned list never reach the stored texts.
                return texts.ToList<KeyValuePair<string, string>>();
            }
        }

        /// <summary>
        /// Set or Gets a label description
        /// </summary>
        /// <param name="textName">the name of the label description</param>
        /// <returns>a label description</returns>
        public string this[string textName]
        {
            set
            {
                // Only replaces a text that already exists. Setting an unknown name is silently
                // ignored and does not mark the list dirty; AddText creates entries.
                if (texts.ContainsKey(textName))
                {
                    texts[textName] = value;
                    isDirty = true;
                }
            }
            get
            {
                if (texts.ContainsKey(textName))
                    return texts[textName];
                return string.Empty;
            }
        }

        /// <summary>
        /// Indicates if it is necessary to save with non dirty of all items
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // Same latching as in GrammarContext. A context found dirty keeps the whole list
                // dirty until Flush.
                if (isDirty == false)
                {
                    foreach (GrammarContext context in contexts)
                    {
                        if (context.IsDirty == true)
                        {
                            isDirty = true;
                            break;
                        }
                    }
                }
                return isDirty;
            }
        }

        /// <summary>
        /// Removes a label description
        /// </summary>
        /// <param name="name">name of the label description to remove</param>
        public void Remove(string name)
        {
            texts.Remove(name);
            // Marks dirty even when the name was not present.
            isDirty = true;
        }

        /// <summary>
        /// Adds a label description to label description list
        /// </summary>
        /// <param name="name">name of the label description</param>
        /// <param name="val">value of the label description</param>
        public void AddText(string name, string val)
        {
            // Adding an existing name overwrites its value instead of throwing.
            if (texts.ContainsKey(name))
                texts[name] = val;
            else
                texts.Add(name, val);
            isDirty = true;
        }

        /// <summary>
        /// Reset all dirty flag
        /// </summary>
        public void Flush()
        {
            isDirty = false;
            foreach (GrammarContext context in contexts)
            {
                context.Flush();
            }
        }
    }

    /// <summary>
    /// Lets a grammar file bring back only the types a grammar is made of
    /// </summary>
    class GrammarItemListBinder : SerializationBinder
    {
        /// <summary>
        /// Only these types may come back from a grammar file. The string comparer's runtime type
        /// is listed because a Dictionary&lt;string, string&gt; stores its comparer along with its
        /// entries, so leaving it out would reject every file that holds label texts.
        /// </summary>
        private static readonly Type[] types = { typeof(GrammarItemList), typeof(GrammarContext), typeof(GrammarItem),
            typeof(List<GrammarContext>), typeof(List<GrammarItem>), typeof(Dictionary<string, string>),
            typeof(KeyValuePair<string, string>), EqualityComparer<string>.Default.GetType() };

        /// <summary>
        /// Gives the type named in the file, refuses a type that is not part of a grammar
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Matches on the full type name only and ignores assemblyName. Any name not in the
            // list throws a SerializationException, which fails the whole read.
            Type type = Array.Find(types, t => t.FullName == typeName);
            if (type == null)
                throw new SerializationException(string.Format("{0} is not part of a grammar", typeName));
            return type;
        }
    }

    /// <summary>
    /// A lexical chunk matched by a rule within a working context
    /// </summary>
    class LexicItem
    {
        private int matchPosition;
        private GrammarItem rule;
        private string value;
        private WorkingContext context;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="c">working context where the chunk was read</param>
        /// <param name="rule">rule matching the chunk</param>
        /// <param name="val">value of the chunk</param>
        public LexicItem(WorkingContext c, GrammarItem rule, string val)
        {
            matchPosition = 0;
            context = c;
            this.rule = rule;
            value = val;
        }

        /// <summary>
        /// Gets or sets the position of the match
        /// </summary>
        public int MatchPosition
        {
            get { return matchPosition; }
            set { matchPosition = value; }
        }

        /// <summary>
        /// Writes the chunk with its rule and registers the resulting working context
        /// </summary>
        /// <param name="workingCtxList">list of working contexts in use</param>
        /// <param name="allCtx">all contexts of the grammar</param>
        /// <returns>the working context to continue with</returns>
        public WorkingContext Write(List<WorkingContext> workingCtxList, List<GrammarContext> allCtx)
        {
            // The rule decides which working context comes next. CTX_CHG and CTX_STP return a
            // different one from the one the chunk was read in.
            WorkingContext wctx = rule.Write(value, context, workingCtxList, allCtx);
            // Contains compares references, so a reused working context is listed once, while each
            // new one from CTX_CHG is appended.
            if (!workingCtxList.Contains(wctx))
                workingCtxList.Add(wctx);
            return wctx;
        }
    }

    /// <summary>
    /// Helper class to return a context, a type, and a new context creation result
    /// </summary>
    class AttributesResult
    {
        /// <summary>
        /// In fact wil return type of context object
        /// </summary>
        public string Context { get { return "string"; } }
        /// <summary>
        /// Always returns true
        /// </summary>
        public bool CreateNewContext { get { return true; } }
        /// <summary>
        /// In fact wil return a string
        /// </summary>
        public string Type { get { return "string"; } }
    }
    /// <summary>
    /// Class containing all attributes of the rule
    /// </summary>
    [Serializable]
    class GrammarItem
    {
        private string type;        // type of rule
        private string lexic;       // search expression
        private string contextChange;   // context change name
        private bool renewContext;  // create a new context
        private string name;        // rule name
        private int priority;       // priority higher for operators
        private string attributes;  // list of attributes to add in the main rule
        private bool isDirty;       // No need to save into Xml-Stream

        /// <summary>
        /// Constructor
        /// </summary>
        public GrammarItem()
        {
            isDirty = false;
            name = "";
            type = "NONE";
            lexic = "";
            contextChange = "";
            renewContext = false;
            priority = 1;
            attributes = "";
        }

        /// <summary>
        /// Gettor and settor for Name property (name of the rule)
        /// </summary>
        [Bindable(true), DisplayName("Name")]
        [Description("name of the rule")]
        [Browsable(true)]
        public string Name
        {
            get { if (name == null) return ""; return name; }
            set { name = value; isDirty = true; }
        }

        /// <summary>
        /// Gettor and settor for Type property (semantic of the reslt in XML stream)
        /// </summary>
        [Bindable(true), DisplayName("Semantic")]
        [Description("Enumeration of type")]
        [Browsable(true)]
        public string Type
        {
            // A null field reads back as "NONE", the same as the default set in the constructor.
            get { if (type == null) return "NONE"; return type; }
            set { type = value; isDirty = true; }
        }

        /// <summary>
        /// Gettor and settor for LexicWord property (terminal lexical element)
        /// </summary>
        [Browsable(true), DisplayName("Lexic word")]
        [Description("word to identify a lexical chunk")]
        public string LexicWord
        {
            get { if (lexic == null) return ""; return lexic; }
            set { lexic = value; isDirty = true; }
        }

        /// <summary>
        /// Gettor and settor for ContextChange property (new context into play)
        /// </summary>
        [Browsable(true), DisplayName("Context name")]
        [Description("name of the context to change")]
        public string ContextChange
        {
            get { if (contextChange == null) return ""; return contextChange; }
            set { contextChange = value; isDirty = true; }
        }

        /// <summary>
        /// Gettor and settor for RenewContext property (recreate or restore last instance of a context)
        /// </summary>
        [Browsable(true), DisplayName("Renew context")]
        [Description("boolean value makes recreate context")]
        public bool RenewContext
        {
            get { return renewContext; }
            set { renewContext = value; isDirty = true; }
        }

        /// <summary>
        /// Gettor and settor of Priority property (to set precedence of operators)
        /// </summary>
        [Browsable(true), DisplayName("Priority Number")]
        [Description("Set the priority of your lexical element (give a higher number for top-most-operator)")]
        public int Priority
        {
            // A stored 0 reads back as 1 and negative values are returned unchanged. Higher
            // numbers are meant for top-most operators.
            get { if (priority == 0) return 1; return priority; }
            set { priority = value; isDirty = true; }
        }

        /// <summary>
        /// Gettor and settor of the Attributes property (list of attributes added in the main rule)
        /// </summary>
        [Browsable(true), DisplayName("Attributes")]
        [Description("Add some attributes from previous terminal")]
        public string Attributes
        {
            get { return attributes; }
            set
            {
                // Null is stored as empty so GetAttributes can always split the field.
                if (!string.IsNullOrEmpty(value))
                    attributes = value;
                else
                    attributes = string.Empty;
                isDirty = true;
            }
        }

        /// <summary>
        /// Property indicates if it is necessary to ask a saving project
        /// </summary>
        public bool IsDirty
        {
            get { return isDirty; }
        }

        /// <summary>
        /// Intern method to get attributes from attribute list, add the value,
        /// and add the type of result from new expression creation
        /// </summary>
        /// <param name="attributeName">name of the attribute to add</param>
        /// <param name="realValue">new value of attribute</param>
        /// <returns>array of output attributes</returns>
        private string[] GetAttributes(string attributeName, string realValue)
        {
            List<string> listAttribute = new List<string>();
            // Entries are split on commas only and are not trimmed, so "a=1, b=2" yields " b=2"
            // with a leading space. Empty pieces from ",," or a trailing comma are dropped.
            string[] inputAttributes = attributes.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] final = null;
            // With an empty or null realValue no name=value pair is added. STA and ELEM pass null
            // for both, so they contribute only the stored attributes and returnType.
            if (!string.IsNullOrEmpty(realValue))
            {
                if (inputAttributes.Length > 0)
                {
                    final = new string[inputAttributes.Length + 1];
                    Array.Copy(inputAttributes, 0, final, 0, inputAttributes.Length);
                    final[final.Length - 1] = attributeName + "=" + realValue;
                }
                else
                {
                    final = new string[1];
                    final[0] = attributeName + "=" + realValue;
                }
            }
            else
                final = inputAttributes;

            // Compares the raw field, not the Type property, so a null field matches none of
            // these. Example: attributes "a=1,b=2", OP_BIN, value "+", Name "plus" gives a=1, b=2,
            // operator=+, returnType=plus.
            if (type == "OP_UN" || type == "OP_BIN" || type == "STA" || type == "ELEM")
            {
                if (final.Length > 0)
                {
                    string[] stemp = new string[final.Length + 1];
                    Array.Copy(final, 0, stemp, 0, final.Length);
                    stemp[stemp.Length - 1] = "returnType=" + this.Name;
                    final = stemp;
                }
                else
                {
                    final = new string[1];
                    final[0] = "returnType=" + this.Name;
                }
            }

            // The text is rebuilt unchanged, so this loop only drops entries that contain no '='.
            // The split is at the first '=', so "x=a=b" keeps "a=b" as its value.
            foreach (string s in final)
            {
                int pos = s.IndexOf('=');
                if (pos != -1)
                {
                    string var = s.Substring(0, pos);
                    string sfinal = s.Substring(pos + 1);
                    listAttribute.Add(var + "=" + sfinal);
                }
            }

            return listAttribute.ToArray<string>();
        }

        /// <summary>
        /// intern method to evaluate attributes
        /// </summary>
        /// <returns>AttributeResult object result</returns>
        private AttributesResult EvaluateAttributes()
        {
            return new AttributesResult();
        }

        /// <summary>
        /// Main method to write expression enumerations
        /// </summary>
        /// <param name="ctx">Working context</param>
        /// <param name="value">value of current read operation</param>
        public WorkingContext Write(string value, WorkingContext ctx, List<WorkingContext> ctxList, List<GrammarContext> allCtx)
        {
            WorkingContext wctx = ctx;
            // Switches on the raw field. "NONE", null or any unlisted value writes nothing and
            // returns ctx unchanged.
            switch (type)             // type means a semantic type of instruction
            {
                case "LIST":
                    // Ends the current list, hands it to the Expression and starts a new list with
                    // one open expression, mirroring Open.
                    ctx.List.PopExpression();
                    ctx.Expression.PushListe(ctx.List);
                    ctx.List = new ExpressionListe(ctx.Writer.Fifo);
                    ctx.List.PushExpression();
                    break;
                case "PAR_ON":
                    ctx.List.PushParenthese();
                    break;
                case "PAR_OFF":
                    ctx.List.PopParenthese();
                    break;
                case "CTX_CHG":     // change semantic stops current expression with context push
                    #region Change semantic
                    // Takes the first context whose Name equals ContextChange. Both getters turn
                    // null into "", so an empty ContextChange matches a context with a null name.
                    GrammarContext gc = allCtx.Find(a => a.Name == this.ContextChange);
                    if (gc != null)
                    {
                        if (RenewContext == false)    // false--> search backward
                        {
                            // Reuses the most recently added working context built on the target
                            // grammar context. Open gives it a fresh list, and the list it had
                            // before is dropped.
                            WorkingContext wc = ctxList.FindLast(a => a.ContextName == gc.Name);
                            if (wc != null)
                            {
                                // Order matters. The instruction and a new expression go into the
                                // caller's list, which then records the target's name. The target
                                // remembers the caller on its stack so CTX_STP can return to it,
                                // and the target starts its own list.
                                ctx.List.PushInstruction(Name, GetAttributes("content",value));
                                ctx.List.PushExpression();
                                ctx.List.PushContext(wc.WorkingContextName);
                                wc.PushContext(ctx);
                                wc.Open();
                                wctx = wc;

                            }
                            else
                            {
                                WorkingContext wcx = new WorkingContext(gc);
                                ctx.List.PushInstruction(Name, GetAttributes("content",value));
                                ctx.List.PushExpression();
                                ctx.List.PushContext(wcx.WorkingContextName);
                                wcx.PushContext(ctx);
                                wcx.Open();
                                wctx = wcx;
                            }

                        }
                        else  // true--> keep previews working context in the list
                        {
                            WorkingContext wcx = new WorkingContext(gc);
                            ctx.List.PushInstruction(Name, GetAttributes("content", value));
                            ctx.List.PushExpression();
                            ctx.List.PushContext(wcx.WorkingContextName);
                            wcx.PushContext(ctx);
                            wcx.Open();
                            wctx = wcx;
                        }

                    }
                    else
                        throw new KeyNotFoundException(string.Format("Context '{0}' not found", ContextChange));
                    #endregion
                    break;
                case "CTX_STP":
                    #region CONTEXT STOP
                    // Throws IndexOutOfRangeException when no CTX_CHG led into this context. The
                    // caller returned here becomes the context to continue with.
                    wctx = ctx.PopContext();
                    // Close hands this context's list to its Expression and nulls it, so this
                    // context must be opened again before another rule writes into it.
                    ctx.Close(wctx.WorkingContextName);
                    // Ends the expression the caller pushed just after its instruction when the
                    // context was entered.
                    wctx.List.PopExpression();
                    #endregion
                    break;
                case "EXP_ON":
                    ctx.List.PushExpression();
                    break;
                case "EXP_OFF":
                    ctx.List.PopExpression();
                    break;
                case "OP_UN":
                    ctx.List.PushOperateurUnaire(priority, GetAttributes("operator",value));
                    break;
                case "OP_BIN":
                    ctx.List.PushOperateurBinaire(priority, GetAttributes("operator",value));
                    break;
                case "STA":
                    ctx.List.PushInstruction(value, GetAttributes(null,null));
                    break;
                case "ELEM":
                    ctx.List.PushTerme(value, GetAttributes(null,null));
                    break;
            }
            return wctx;
        }

        /// <summary>
        /// Reset dirty flag
        /// </summary>
        public void Flush()
        {
            isDirty = false;
        }
    }
}
