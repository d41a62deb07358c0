/*
 * Exports a grammar to a comma-separated text file with nine columns. It writes a header row, then
 * one row per context with its name, title and start flag, then one row per rule with its
 * context's name and the rule's fields. Each text value is wrapped in double quotes after
 * backslashes are doubled and double quotes are backslash-escaped. Boolean values are written
 * unquoted as True or False.
 */
using System;
using System.Linq;
using System.IO;

namespace TestPrecedences
{
    /// <summary>
    /// Writer of csv file from language definition
    /// </summary>
    class CSVWriter
    {
        /// <summary>
        /// Method to save grammar into a csv file
        /// </summary>
        /// <param name="fileName">file's name to write</param>
        /// <param name="grammar">language structure to save</param>
        public static void Save(string fileName, GrammarItemList grammar)
        {
            // FileMode.Create replaces any existing file of that name with an empty one.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.WriteLine("contextName,contextTitle,isStartContext,ruleName,type,lexic,contextChange,isRenewContext,attributes");
                    string contextName = "", contextTitle = "";

                    foreach (GrammarContext ctx in grammar.Contexts)
                    {
                        // Backslashes are doubled before quotes are escaped, so the backslash
                        // added in front of a quote is not doubled again: a"b\c becomes "a\"b\\c".
                        contextName = "\"" + ctx.Name.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                        contextTitle = "\"" + ctx.Title.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                        sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}",
                            contextName,
                            contextTitle,
                            ctx.IsStartContext.ToString(),
                            "","","","","",""));
                    }

                    string ruleName = "", ruleType = "", ruleLexic = "", ruleCtxChange = "", ruleAttributes = "";
                    foreach (GrammarContext ctx in grammar.Contexts)
                    {
                        // In a rule row the title and start columns stay empty, and the context
                        // name ties the rule to its context row.
                        contextName = "\"" + ctx.Name.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                        foreach (GrammarItem rule in ctx.Rules)
                        {
                            ruleName = "\"" + rule.Name.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                            // The type column holds the long description from GrammarTypeList, so
                            // a rule of type "OP_BIN" is written as "Binary operator", and a type
                            // with no entry gives "".
                            ruleType = "\"" + new GrammarTypeList().Search(rule.Type).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                            ruleLexic = "\"" + rule.LexicWord.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                            ruleCtxChange = "\"" + rule.ContextChange.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                            ruleAttributes = "\"" + rule.Attributes.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                            sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}",
                            contextName,
                            "", "", ruleName,ruleType,ruleLexic,ruleCtxChange,rule.RenewContext.ToString(),ruleAttributes));
                        }
                    }
                    sw.Close();
                }
            }
        }

    }
}
