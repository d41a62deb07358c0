/*
 * Drives MainBox as a user would, reading its private controls by field name through Ui.Get and
 * pumping messages with Ui.PumpUntil while work runs off the UI thread. The tests cover parsing to
 * result.xml, File New during a parse and its rebinding, the delay alert, sample texts, moving
 * rules and storing a semantic.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using TestPrecedences;
using Xunit;

namespace TestPrecedences.Tests
{
    public class MainBoxTests
    {
        [Fact]
        public void StartShowsHelpImagesAndIcon()
        {
            using (MainBox box = Ui.NewMainBox())
            {
                box.Show();
                Assert.Equal(5, box.Get<TabControl>("tc").TabPages.Count);
                Assert.StartsWith("Precedences lets you try out", box.Get<Label>("lblHelp").Text);
                Assert.Equal(2, box.Get<ImageList>("iml").Images.Count);
                Assert.NotNull(box.Icon);
            }
        }

        /// <summary>
        /// Types the text on the Test tab, presses Parse and reads result.xml
        /// </summary>
        private static XElement Parse(MainBox box, string text)
        {
            // result.xml sits beside the test binaries; deleting it first makes the wait below
            // succeed only on a file this parse wrote.
            string result = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "result.xml");
            File.Delete(result);
            box.Show();
            // Index 3 is the Test tab holding the sample text box and the Parse button.
            box.Get<TabControl>("tc").SelectedIndex = 3;
            box.Get<TextBox>("txtSample").Text = text;
            Button parse = box.Get<Button>("btnCheck");
            parse.PerformClick();
            // The button stays disabled while the parse runs, so waiting for both the file and the
            // re-enabled button means the parse has ended before the XML is loaded.
            Assert.True(Ui.PumpUntil(() => File.Exists(result) && parse.Enabled, 10000));
            return XElement.Load(result);
        }

        [Fact]
        public void ParseWritesTheTreeToResultXml()
        {
            XElement result;
            using (MainBox box = Ui.NewMainBox())
            {
                Grammars.Fill(box.Data);
                result = Parse(box, "a+b*2;-(a+b)");
            }
            // ';' splits the text into two expressions; * at priority 2 binds before + at 1, and
            // the unary - takes the whole bracket.
            Assert.Equal("<ParseResult><open-expression>"
                + "<binary-operator operator=\"+\" returnType=\"plus\"><term returnType=\"id\">a</term>"
                + "<binary-operator operator=\"*\" returnType=\"times\"><term returnType=\"id\">b</term><term returnType=\"num\">2</term></binary-operator>"
                + "</binary-operator></open-expression><open-expression>"
                + "<unary-operator operator=\"-\" returnType=\"neg\"><open-bracket>"
                + "<binary-operator operator=\"+\" returnType=\"plus\"><term returnType=\"id\">a</term><term returnType=\"id\">b</term></binary-operator>"
                + "</open-bracket></unary-operator></open-expression></ParseResult>",
                result.ToString(SaveOptions.DisableFormatting));
        }

        [Fact]
        public void ParseSkipsAnEmptyMatchBeforeTheFirstToken()
        {
            using (MainBox box = Ui.NewMainBox())
            {
                Grammars.Fill(box.Data);
                // digits, placed after the other rules, can match an empty string; the expected
                // tree shows neither that nor the leading space adding a term.
                box.Data.Contexts[0].Rules.Add(Grammars.Rule("digits", "ELEM", "[0-9]*"));
                Assert.Equal("[(+ a b)]", Grammars.Short(Parse(box, " a+b")));
            }
        }

        [Fact]
        public void FileNewWaitsForTheRunningParse()
        {
            using (MainBox box = Ui.NewMainBox())
            {
                Grammars.Fill(box.Data);
                // Flush clears IsDirty, so the grammar has no unsaved edits when New is clicked.
                box.Data.Flush();
                box.Show();
                box.Get<TabControl>("tc").SelectedIndex = 3;
                // 4000 characters keep the parse running long enough for New to be clicked while
                // it is in progress.
                box.Get<TextBox>("txtSample").Text = string.Concat(Enumerable.Repeat("a;", 2000));
                Button parse = box.Get<Button>("btnCheck");
                parse.PerformClick();
                Assert.True(Ui.PumpUntil(() => !parse.Enabled, 5000));
                Thread.Sleep(100);
                Thread worker = box.Get<ucTime>("ucTime").Thread;
                bool deadlocked = false;
                // If New stayed blocked on the parse, this click on the test thread would never
                // return; the watchdog then aborts the worker after 10 s and records it. Disposing
                // the timer after the click cancels it.
                using (new System.Threading.Timer(state => { deadlocked = true; worker.Abort(); }, null, 10000, Timeout.Infinite))
                {
                    box.Get<ToolStripMenuItem>("newMenu").PerformClick();
                }
                Assert.False(deadlocked);
                Assert.True(Ui.PumpUntil(() => parse.Enabled, 10000));
            }
        }

        [Fact]
        public void UcTimeShowsBallonAfterDelayAndAbortsThread()
        {
            using (MainBox box = Ui.NewMainBox())
            {
                box.Show();
                box.Get<TabControl>("tc").SelectedIndex = 3;
                ucTime time = box.Get<ucTime>("ucTime");
                Ballon ballon = box.Get<Ballon>("ballon");
                // The thread sleeps forever, so only the abort button can end it.
                Thread endless = new Thread(() => Thread.Sleep(Timeout.Infinite));
                endless.Start();
                time.Thread = endless;

                time.Start();
                // The alert appears once more than 3000 ms have passed since Start, checked on 500
                // ms ticks: not within the first 2 s, but within the 3 s after.
                Assert.False(Ui.PumpUntil(() => ballon.Visible, 2000));
                Assert.True(Ui.PumpUntil(() => ballon.Visible, 3000));
                time.Stop();
                Assert.False(Ui.PumpUntil(() => ballon.Visible, 1000));

                time.Start();
                Assert.True(Ui.PumpUntil(() => ballon.Visible, 5000));
                // The click aborts the thread set on ucTime, so Join returns, and then Stop hides
                // the alert.
                ballon.btnAbort.PerformClick();
                Assert.True(endless.Join(5000));
                Assert.False(ballon.Visible);
            }
        }

        [Fact]
        public void FileNewBindsTheNewGrammar()
        {
            GrammarItemList old = new GrammarItemList();
            Grammars.Fill(old);
            old.Contexts[0].Title = "Old context";
            old.Flush();
            using (MainBox box = new MainBox(old))
            {
                box.Show();
                DataGridView dgContext = box.Get<DataGridView>("dgContext");
                DataGridView dgGrammar = box.Get<DataGridView>("dgGrammar");
                // Current cells point at the second context and the sixth rule of the old grammar,
                // positions the new grammar, with one context and no rules, does not have.
                dgContext.CurrentCell = dgContext.Rows[1].Cells[1];
                dgGrammar.CurrentCell = dgGrammar.Rows[5].Cells[0];
                box.Get<ToolStripMenuItem>("newMenu").PerformClick();

                Assert.NotSame(old, box.Data);
                // The grids and the combo must point at the new grammar's own lists, and the new
                // grammar starts clean.
                Assert.Same(box.Data.Contexts[0].Rules, (dgGrammar.DataSource as BindingSource).DataSource);
                Assert.Same(box.Data.Contexts, (dgContext.DataSource as BindingSource).DataSource);
                Assert.Equal("Default context", box.Get<ComboBox>("cmbContexts").Text);
                Assert.False(box.Data.IsDirty);
                // Column 2 of the context grid is the title; editing it must reach the new grammar
                // and leave the old one untouched.
                dgContext.Rows[0].Cells[2].Value = "Edited";
                Assert.Equal("Edited", box.Data.Contexts[0].Title);
                Assert.True(box.Data.IsDirty);
                Assert.Equal("Old context", old.Contexts[0].Title);
            }
        }

        [Fact]
        public void SampleTextsAreAddedChosenAndRemoved()
        {
            using (MainBox box = Ui.NewMainBox())
            {
                box.Show();
                box.Get<TabControl>("tc").SelectedIndex = 3;
                ComboBox cmbTexts = box.Get<ComboBox>("cmbTexts");
                TextBox txtSample = box.Get<TextBox>("txtSample");
                cmbTexts.Text = "second";
                txtSample.Text = "a+b";
                box.Get<Button>("btnSave").PerformClick();
                // New clears the text box but keeps the saved text under its title, as checked
                // below.
                box.Get<Button>("btnNew").PerformClick();
                Assert.Equal("", txtSample.Text);
                cmbTexts.Text = "first";
                txtSample.Text = "(a)";
                box.Get<Button>("btnSave").PerformClick();
                Assert.Equal("first", cmbTexts.Text);
                Assert.Equal("a+b", box.Data["second"]);

                // Index 1 holds "second", though it was saved first; choosing it loads its text
                // into the box.
                cmbTexts.SelectedIndex = 1;
                Assert.Equal("second", cmbTexts.Text);
                Assert.Equal("a+b", txtSample.Text);
                txtSample.Text = "a*b";
                box.Get<Button>("btnSave").PerformClick();
                Assert.Equal("a*b", box.Data["second"]);

                box.Get<Button>("btnRemove").PerformClick();
                Assert.Equal(new[] { "first" }, box.Data.Titles.ConvertAll(t => t.Key));
            }
        }

        [Fact]
        public void UpAndDownMoveTheSelectedRuleOfTheChosenContext()
        {
            GrammarItemList grammar = new GrammarItemList();
            Grammars.Fill(grammar);
            using (MainBox box = new MainBox(grammar))
            {
                box.Show();
                box.Get<TabControl>("tc").SelectedIndex = 2;
                DataGridView dgGrammar = box.Get<DataGridView>("dgGrammar");
                // The current cell is put on the sixth rule of default before the combo switches
                // to args; the grid then shows args' three rules plus its new-row line.
                dgGrammar.CurrentCell = dgGrammar.Rows[5].Cells[0];
                box.Get<ComboBox>("cmbContexts").SelectedItem = grammar.Contexts[1];
                List<GrammarItem> rules = grammar.Contexts[1].Rules;
                Assert.Equal(rules.Count + 1, dgGrammar.Rows.Count);

                dgGrammar.CurrentCell = dgGrammar.Rows[1].Cells[0];
                dgGrammar.Rows[1].Selected = true;
                // Up moves the selected rule one place and the selection follows it to row 0.
                box.Get<Button>("btnUp").PerformClick();
                Assert.Equal(new[] { "comma", "id", "back" }, rules.ConvertAll(r => r.Name));
                Assert.True(dgGrammar.Rows[0].Selected);
                // Up on the first row and Down on the last change nothing, so comma goes
                // [comma,id,back] to [id,comma,back] to [id,back,comma].
                box.Get<Button>("btnUp").PerformClick();
                box.Get<Button>("btnDown").PerformClick();
                box.Get<Button>("btnDown").PerformClick();
                box.Get<Button>("btnDown").PerformClick();
                Assert.Equal(new[] { "id", "back", "comma" }, rules.ConvertAll(r => r.Name));
            }
        }

        [Fact]
        public void ChosenSemanticIsStoredAsItsName()
        {
            GrammarItemList grammar = new GrammarItemList();
            grammar.Contexts[0].Rules.Add(new GrammarItem());
            using (MainBox box = new MainBox(grammar))
            {
                box.Show();
                box.Get<TabControl>("tc").SelectedIndex = 2;
                DataGridView dgGrammar = box.Get<DataGridView>("dgGrammar");
                // Column 1 is the semantic combo over GrammarTypeList entries; the rule must store
                // the chosen entry's Name, OP_BIN.
                dgGrammar.CurrentCell = dgGrammar.Rows[0].Cells[1];
                dgGrammar.BeginEdit(false);
                ComboBox semantic = (ComboBox)dgGrammar.EditingControl;
                semantic.SelectedIndex = new GrammarTypeList().FindIndex(t => t.Name == "OP_BIN");
                dgGrammar.EndEdit();
                Assert.Equal("OP_BIN", grammar.Contexts[0].Rules[0].Type);
            }
        }
    }
}
