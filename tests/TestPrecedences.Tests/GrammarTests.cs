/*
 * Checks the grammar document model without the form: CSV export, a binary save and reopen through
 * GrammarItemListBinder, the choice of start context, and the IsDirty flag. Each test builds a
 * fresh GrammarItemList, whose single context is the start context "default".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using TestPrecedences;
using Xunit;

namespace TestPrecedences.Tests
{
    /// <summary>
    /// The document model: its files and the rules that New, Open, closing and Parse rest on
    /// </summary>
    public class GrammarTests
    {
        [Fact]
        public void CsvExportWritesContextsThenRulesQuoted()
        {
            GrammarItemList grammar = new GrammarItemList();
            // The lexic holds a quote and a backslash to exercise CSV escaping, and the rule
            // switches to context args.
            GrammarItem rule = Grammars.Rule("quoted", "ELEM", @"a""b\c", 1, "args");
            rule.Attributes = "kind=text";
            grammar.Contexts[0].Rules.Add(rule);
            grammar.Contexts.Add(new GrammarContext("args", @"Say ""args"""));
            string file = Path.GetTempFileName();
            CSVWriter.Save(file, grammar);
            // Contexts come first, one row each with empty rule columns, then each rule under its
            // context's name. Strings are quoted, with quotes escaped as \" and backslashes as \\;
            // booleans are not quoted, and type ELEM is written as Term.
            Assert.Equal(new[] {
                "contextName,contextTitle,isStartContext,ruleName,type,lexic,contextChange,isRenewContext,attributes",
                @"""default"",""Default context"",True,,,,,,",
                @"""args"",""Say \""args\"""",False,,,,,,",
                @"""default"",,,""quoted"",""Term"",""a\""b\\c"",""args"",False,""kind=text""" },
                File.ReadAllLines(file));
            File.Delete(file);
        }

        [Fact]
        public void SavedGrammarOpensWithItsContextsRulesAndTexts()
        {
            GrammarItemList grammar = new GrammarItemList();
            // Fill adds default's rules and the args context with its three rules, as checked
            // after reopening.
            Grammars.Fill(grammar);
            grammar.AddText("call", "f[x,y]");
            MemoryStream f = new MemoryStream();
            new BinaryFormatter().Serialize(f, grammar);
            f.Position = 0;
            BinaryFormatter bf = new BinaryFormatter();
            // Reading goes through GrammarItemListBinder; the second half shows that deserializing
            // a List<string> through it throws SerializationException.
            bf.Binder = new GrammarItemListBinder();
            GrammarItemList opened = bf.Deserialize(f) as GrammarItemList;
            Assert.Equal(new[] { "default", "args" }, opened.Contexts.ConvertAll(c => c.Name));
            Assert.Equal("default", opened.ContextToStart.Name);
            GrammarItem call = opened.Contexts[0].Rules.Find(r => r.Name == "call");
            Assert.Equal(new object[] { "CTX_CHG", @"\[", "args", 1 }, new object[] { call.Type, call.LexicWord, call.ContextChange, call.Priority });
            Assert.Equal(3, opened.Contexts[1].Rules.Count);
            Assert.Equal("f[x,y]", opened["call"]);

            f = new MemoryStream();
            new BinaryFormatter().Serialize(f, new List<string> { "default" });
            f.Position = 0;
            Assert.Throws<SerializationException>(() => bf.Deserialize(f));
        }

        [Fact]
        public void ContextToStartRefusesAGrammarWithoutStart()
        {
            GrammarItemList grammar = new GrammarItemList();
            grammar.Contexts.Add(new GrammarContext("args", "Arguments"));
            grammar.Contexts[0].IsStartContext = false;
            grammar.Contexts[1].IsStartContext = true;
            // The start context is whichever one has IsStartContext set, not necessarily the
            // first.
            Assert.Equal("args", grammar.ContextToStart.Name);
            grammar.Contexts[1].IsStartContext = false;
            // With no context marked, the getter throws IndexOutOfRangeException with a message
            // meant for the user.
            Exception e = Assert.Throws<IndexOutOfRangeException>(() => grammar.ContextToStart);
            Assert.Equal("You must select one checkbox into the list of context", e.Message);
        }

        [Fact]
        public void IsDirtyFollowsEditsOfContextsRulesAndTextsUntilFlush()
        {
            GrammarItemList grammar = new GrammarItemList();
            Assert.False(grammar.IsDirty);
            grammar.Contexts[0].Rules.Add(new GrammarItem());
            grammar.AddText("sample", "a");
            Action[] edits = {
                () => grammar.Contexts[0].Title = "Edited",
                () => grammar.Contexts[0].Rules[0].RenewContext = true,
                () => grammar.AddText("other", "b"),
                () => grammar["sample"] = "a+b",
                () => grammar.Remove("other") };
            // Flushing before each edit lets each assertion isolate one edit: a context title, a
            // rule flag, and adding, changing and removing a text must each set IsDirty.
            foreach (Action edit in edits)
            {
                grammar.Flush();
                Assert.False(grammar.IsDirty);
                edit();
                Assert.True(grammar.IsDirty);
            }
        }
    }
}
