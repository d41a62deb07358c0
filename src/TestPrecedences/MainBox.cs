/*
 * Main window for editing grammar contexts and their ordered lexical rules, keeping named sample
 * texts, and parsing a sample against the grammar. A GrammarItemList model is bound to the context
 * grid, the context combo, the rule grid (the rules of the context selected in the combo) and the
 * sample-title combo, and it is saved and loaded with BinaryFormatter. The Parse button queues
 * check on a thread-pool thread. check tokenizes txtSample with RegexMatch, lets each token write
 * itself into a growing list of working contexts, and writes result.xml, which the UI thread then
 * shows on the Result tab. monitorObject is shared by that worker and the open/save/new handlers,
 * so the model cannot be replaced while a parse holds it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Runtime;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using TestPrecs;

namespace TestPrecedences
{
    public partial class MainBox : Form
    {
        #region Construction

        /// <summary>
        /// Crée une boîte setup précédences.
        /// </summary>
		internal MainBox(GrammarItemList data) {
			InitializeComponent();
            monitorObject= new object();
            // Uses the header sizes that InitializeComponent has just set to place the up/down
            // arrow buttons in the rule grid's corner header cell.
            SetButtonsPosition();
            
            this.data = data;
            // The combo is bound first because the rule grid below takes its rows from the combo's
            // selected context, so data must hold at least one context or that cast yields null.
            this.cmbContexts.DataSource= this.data.Contexts;
            this.cmbContexts.Sorted = true;
            this.cmbContexts.ValueMember = "Name";
            this.cmbContexts.DisplayMember = "Title";
            ( this.dgContext.DataSource as BindingSource ).DataSource= this.data.Contexts;
            (this.dgGrammar.DataSource as BindingSource).DataSource = (this.cmbContexts.SelectedItem as GrammarContext).Rules;
            // Supplies the choices of the Semantic combo column, whose ValueMember and
            // DisplayMember are both "Name".
            nameValueGrammarTypeBindingSource.DataSource= new GrammarTypeList();
            // Each title entry shows its Key in the combo and uses its Value as the item value.
            cmbTexts.DataSource = this.data.Titles;
            cmbTexts.Sorted = true;
            cmbTexts.ValueMember = "Value";
            cmbTexts.DisplayMember = "Key";
            // The balloon starts hidden, and ucTime is given the reference to it.
            this.ballon.Visible = false;
            this.ucTime.Ballon = ballon;
            // Centres the spot inside ucTime with a halving shift: a 16×18 control with a 6×6 spot
            // puts it at left 5, top 6.
            this.ucTime.spot.Left= (this.ucTime.Width-this.ucTime.spot.Width)>>1;
            this.ucTime.spot.Top= (this.ucTime.Height-this.ucTime.spot.Height)>>1;
		}

        /// <summary>
        /// Returns the current model, which open and new replace with another instance.
        /// </summary>
        internal GrammarItemList Data
        {
            get
            {
                return this.data;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Handling the event stops the grid's default error dialog when a cell value cannot be
        /// converted to the bound property, and the failed operation is marked cancelled.
        /// </summary>
        private void dgContext_DataError( object sender, DataGridViewDataErrorEventArgs e )
        {
            e.Cancel= true;
        }

        private void dgGrammar_DataError( object sender, DataGridViewDataErrorEventArgs e )
        {
            e.Cancel= true;
        }

        #endregion

        #region Private

        /// <summary>
        /// True once either dialog holds a path, meaning the model came from or went to a file;
        /// newMenu_Click clears both.
        /// </summary>
        private bool IsLoaded {
            get { return !(String.IsNullOrEmpty(this.ofd.FileName) && String.IsNullOrEmpty(this.sfd.FileName)); }
        }

        private bool IsModified {
            get { return this.data.IsDirty; }
        }

        private string FileName {
            // Before any file is used the name is a default; otherwise the opened path wins over
            // the saved path.
            get { if ( !this.IsLoaded ) return "my language";
                  return String.IsNullOrEmpty(this.ofd.FileName) ? this.sfd.FileName : this.ofd.FileName;
                }
        }

        /// <summary>
        /// Returns true when the caller may go on, which is when there are no changes, the user
        /// answers No, or the save succeeds. It returns false on Cancel or when the save-as dialog
        /// leaves the model still marked modified.
        /// </summary>
        private bool SaveToModified()
        {
            if (!IsModified) return true;
            DialogResult r = MessageBox.Show("Would you like to save the current file ?", "Keep changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);
            if (r == DialogResult.Yes)
            {
                if (!IsLoaded)
                {
                    // With no known file, this reuses the save-as handler; Monitor is re-entrant,
                    // so the nested Enter on the same thread does not block when the caller
                    // already holds monitorObject.
                    saveMenuSelect_Click(this, EventArgs.Empty);
                    return !IsModified;
                }
                // With a known file, FileMode.Create truncates and overwrites it in place without
                // asking.
                using (FileStream f = new FileStream( this.FileName, FileMode.Create, FileAccess.Write, FileShare.Write))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(f, this.data);
                    f.Close();
                }
                // The model's change state is then reset through Flush, the same step the save
                // handlers take after writing.
                this.data.Flush();
                return true;
            }
            if (r == DialogResult.Cancel) return false;
            return true;
        }

        /// <summary>
        /// Menu ouverture d'un fichier sample de grammaire
        /// </summary>
        private void openMenuSelect_Click( object sender, EventArgs e )
        {
            // Holding monitorObject makes the UI thread wait while a parse is running, so the
            // model is not swapped under the worker.
            Monitor.Enter(monitorObject);
            try
            {
                if (SaveToModified())
                {
                    this.ofd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    // Pre-fills the dialog with the current file name, or with the default name
                    // when nothing is loaded.
                    this.ofd.FileName = FileName;
                    this.ofd.Filter = "Fichiers source (*.f)|*.f";
                    DialogResult r = this.ofd.ShowDialog();
                    if (r == DialogResult.OK)
                    {
                        using (FileStream f = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            try
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                // The binder steers how serialized type names are resolved while
                                // the stored list is rebuilt.
                                bf.Binder = new GrammarItemListBinder();
                                GrammarItemList data = bf.Deserialize(f) as GrammarItemList;
                                this.data= data;
                                this.cmbTexts.DataSource = this.data.Titles;
                                this.cmbTexts.Sorted = true;
                                this.cmbTexts.ValueMember = "Value";
                                this.cmbTexts.DisplayMember = "Key";
                                // The rule grid binds to the selected context, so a file without
                                // contexts gets a Default one.
                                if (this.data.Contexts.Count == 0)
                                {
                                    this.data.Contexts.Add(new GrammarContext("Default", "Default context"));
                                }
                                this.cmbContexts.DataSource = this.data.Contexts;
                                this.cmbContexts.Sorted = true;
                                this.cmbContexts.ValueMember = "Name";
                                this.cmbContexts.DisplayMember = "Title";
                                // A new BindingSource replaces the design-time one, so later
                                // rebinding targets this object.
                                this.dgContext.DataSource = new BindingSource(this.data.Contexts, null);
                                // A context is selected before the rule grid is bound to that
                                // selection's Rules.
                                if (this.cmbContexts.Items.Count > 0) this.cmbContexts.SelectedIndex = 0;
                                this.dgGrammar.DataSource = new BindingSource((this.cmbContexts.SelectedItem as GrammarContext).Rules, null);
                                if (this.cmbTexts.Items.Count > 0) this.cmbTexts.SelectedIndex= 0;
                                // The local variable is the same instance as this.data; Flush
                                // marks the freshly loaded model as unchanged.
                                data.Flush();
                            }
                            catch
                            {
                                // Any failure while reading or binding ends here, and the user
                                // only sees "Bad format".
                                MessageBox.Show("Bad format", "File not loaded", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            finally
                            {
                                f.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Monitor.Exit(monitorObject);
            }
        }

        /// <summary>
        /// Menu sauvegarde d'un fichier sample de grammaire
        /// </summary>
        private void saveMenuSelect_Click(object sender, EventArgs e)
        {
            // Same lock as open and the parse worker, and re-entered when called from
            // SaveToModified.
            Monitor.Enter(monitorObject);
            try
            {
                this.sfd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // Only the file part is kept so the dialog opens in InitialDirectory, e.g. a full
                // path ending in lang.f becomes lang.f.
                this.sfd.FileName = Path.GetFileName(FileName); 
                this.sfd.Filter = "Fichiers source (*.f)|*.f";
                DialogResult r = this.sfd.ShowDialog();
                if( r == DialogResult.OK ){
                    using (FileStream f = new FileStream(this.sfd.FileName, FileMode.Create, FileAccess.Write, FileShare.Write))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.Serialize(f, this.data);
                        f.Close();
                    }
                    this.data.Flush();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Monitor.Exit(monitorObject);
            }
        }

        /// <summary>
        /// Menu quitter.
        /// </summary>
        private void quitMenuSelect_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        /// <summary>
        /// Menu Affichage Help -> Tabs.
        /// </summary>
        private void helpMenuSelect_Click( object sender, EventArgs e )
        {
            // The indices follow the order in which the designer adds pages: 0 Help, 1 Context, 2
            // Grammar, 3 Test, 4 Result, so reordering the pages breaks these menu items.
            this.tc.SelectedTab= this.tc.TabPages[0];
        }

        /// <summary>
        /// Menu Affichage Context -> Tabs.
        /// </summary>
        private void contextMenu_Click(object sender, EventArgs e)
        {
            this.tc.SelectedTab = this.tc.TabPages[1];
        }

        /// <summary>
        /// Menu Affichage Grammar -> Tabs.
        /// </summary>
        private void grammarToolStripMenuItem_Click( object sender, EventArgs e )
        {
            this.tc.SelectedTab= this.tc.TabPages[2];
        }

        /// <summary>
        /// Menu Affichage Test -> Tabs.
        /// </summary>
        private void testMenuSelect_Click( object sender, EventArgs e )
        {
            this.tc.SelectedTab= this.tc.TabPages[3];
        }

        /// <summary>
        /// Menu Affichage Result -> Tabs.
        /// </summary>
        private void resultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tc.SelectedTab = this.tc.TabPages[4];
        }

        /// <summary>
        /// Vérification par analyse léxicale
        /// </summary>
        private LexicItem RegexMatch(WorkingContext c, LexicItem previous)
        {
            // Builds one alternation of named groups, where group rI holds the pattern of rule
            // I-1. Rules with no LexicWord are skipped but keep their number, e.g. patterns \d+,
            // empty and [a-z]+ give (?<r1>\d+)|(?<r3>[a-z]+). At a given position the earliest
            // matching alternative wins, so rule order is the precedence.
            String pattern = String.Empty;
            int j= 0;
            for( int i= 0;i<c.ContextRules.Count;i++ )
            {
                GrammarItem item= c.ContextRules[i];
                if( String.IsNullOrEmpty(item.LexicWord) ) continue;
                if (j > 0) pattern += "|";
                j++;
                pattern+= "(?<r"+(i+1).ToString() + ">" + item.LexicWord + ")";
            }
            int nc = c.ContextRules.Count;
            LexicItem newLexicItem = null;
            bool retry;
            // With no previous token, the scan starts at 0; otherwise it resumes where the
            // previous token ended.
            if (previous == null)
            {
                int start = 0;
                do
                {
                    retry = false;
                    Regex re = new Regex(pattern, RegexOptions.Multiline);
                    // Match scans forward, so text that no rule matches is skipped silently: in
                    // "12 ab" the space is passed over between "12" and "ab".
                    Match m= re.Match(this.txtSample.Text, start);
                    if (m.Success)
                    { 
                        // Group names with no pattern, such as r2 above, just report failure, so
                        // every rule index can be probed.
                        for (int i = 1; i <= nc; i++)
                        {
                            Group g = m.Groups["r" + i.ToString()];
                            if (g.Success)
                            {
                                // A zero-length match would never advance, so the search restarts
                                // one character later until the end of the text.
                                if (String.IsNullOrEmpty(g.Value))
                                {
                                    start += 1;
                                    retry = true;
                                    break;
                                }
                                GrammarItem item = c.ContextRules[i - 1];
                                newLexicItem = new LexicItem(c, item, g.Value);
                                // Records the end of the match, e.g. "12" at index 0 gives 2, as
                                // the next call's start.
                                newLexicItem.MatchPosition = g.Index + g.Length;
                                break;
                            }
                        }
                    }
                } while (retry && start < this.txtSample.Text.Length);
            }
            else
            {
                do
                {
                    retry = false;
                    // Stops with null once the position reaches the end of the text, which also
                    // bounds the retry loop below.
                    if( previous.MatchPosition < this.txtSample.Text.Length )
                    {
                        Regex re = new Regex(pattern, RegexOptions.Multiline);
                        Match m = re.Match(this.txtSample.Text, previous.MatchPosition);
                        for (int i = 1; i <= nc; i++)
                        {
                            Group g = m.Groups["r" + i.ToString()];
                            if (g.Success)
                            {
                                if (String.IsNullOrEmpty(g.Value))
                                {
                                    // This branch moves the previous token's own position forward
                                    // when it skips a zero-length match.
                                    previous.MatchPosition += 1;
                                    retry = true;
                                    break;
                                }
                                GrammarItem item = c.ContextRules[i-1];
                                newLexicItem = new LexicItem( c, item, g.Value );
                                newLexicItem.MatchPosition= g.Index+g.Length;
                                break;
                            }
                        }
                    }
                } while (retry);
            }
            // Null means no rule matched from the position onwards, which ends the parse loop.
            return newLexicItem;
        }

        /// <summary>
        /// Lazily walks the nodules from the given context. A context-change or context-stop marker
        /// is never yielded; instead, the walk jumps to the named working context's enumerator and
        /// drops the rest of the current one. A marker naming no known context is just skipped.
        /// </summary>
        private IEnumerable<Nodule> GetXmlToPrint( WorkingContext context, List<WorkingContext> wCtxList )
        {
            IEnumerator<Nodule> e = context.StartEnumeration( );
            while( e.MoveNext ( ) )
            {
                if( e.Current is NoduleContextChange )
                {
                    WorkingContext wC = wCtxList.Find(
                        delegate(WorkingContext wc) {
                            return wc.WorkingContextName == (e.Current as NoduleContextChange).context;
                        }
                        );
                    if( wC != null )
                        e = wC.GetEnumerator();
                    continue;
                }
                else if( e.Current is NoduleContextStop )
                {
                    WorkingContext wC = wCtxList.Find(
                        delegate( WorkingContext wc ){
                            return wc.WorkingContextName == (e.Current as NoduleContextStop).context;
                        }
                        );
                    if( wC != null )
                        e = wC.GetEnumerator();
                    continue;
                }
                yield return e.Current;
            }
        }

        /// <summary>
        /// Prints the nodules in the order GetXmlToPrint yields them, following context jumps.
        /// </summary>
        private void WriteToXml( XmlWriter writer, WorkingContext w, List<WorkingContext> list ){
            foreach( Nodule n in GetXmlToPrint( w, list ) )
                n.Print( writer );
        }

	    /// <summary>
	    /// Runs on the UI thread through Invoke from the worker, blocking edits to the grammar and
	    /// a second Parse while a parse runs.
	    /// </summary>
	    private void Suspend(object sender, EventArgs e)
	    {
	        this.dgContext.Enabled = false;
	        this.dgGrammar.Enabled = false;
	        this.btnUp.Enabled = false;
	        this.btnDown.Enabled = false;
	        this.btnCheck.Enabled = false;
            this.ucTime.Start();
	        this.Cursor = Cursors.WaitCursor;
	    }

	    /// <summary>
	    /// Undoes Suspend and stops the ucTime indicator.
	    /// </summary>
	    private void Resume(object sender, EventArgs e)
	    {
	        this.dgContext.Enabled = true;
	        this.dgGrammar.Enabled = true;
	        this.btnUp.Enabled = true;
	        this.btnDown.Enabled = true;
	        this.btnCheck.Enabled = true;
	        this.Cursor = Cursors.Default;
            this.ucTime.Stop();
	    }

        /// <summary>
        /// Mise à jour du controle de visualisation de l'arbre de résultat.
        /// </summary>
		private void UpdateXmlView(object sender, EventArgs e)
		{
			// The first time, this navigates to result.xml in the application folder; after that a
			// full refresh reloads the file that check rewrote. Then it switches to the Result
			// tab.
			if( this.xmlView.Document!=null ) this.xmlView.Refresh(WebBrowserRefreshOption.Completely);
            else this.xmlView.Navigate( Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"result.xml"));
			this.resultToolStripMenuItem_Click(sender, e);
		}

        /// <summary>
        /// Parse pour vérifier les précédences.
        /// </summary>
        private void check(object obj)
        {
            // The delegates let the worker thread run these UI methods on the form's own thread.
            LockButtons lck=Suspend;
            UnlockButtons uck=Resume;
            LoadResult ldr= UpdateXmlView;
            // Invoke is synchronous, so the controls are disabled before the parse touches the
            // model.
            Invoke(lck,this,new EventArgs());              
            ucTime.Thread = Thread.CurrentThread;
            Monitor.Enter(monitorObject);
            try
            {
                // Resets WorkingContext's static state so each parse starts fresh.
                WorkingContext.Init();
                WorkingContext w = null;
                List<WorkingContext> workingContexts = new List<WorkingContext>( );
                try
                {
                    // Parsing starts in the context the model marks as the start context.
                    GrammarContext c = this.data.ContextToStart;
                    w = new WorkingContext(c);
                    w.Open();
                    workingContexts.Add( w );
                    WorkingContext b= w;
                    LexicItem i = RegexMatch(b, null);
                    while (i != null)
                    {
                        // Each token writes itself into the working contexts and returns the
                        // context that supplies the rules for the next token, which may be a newly
                        // added one.
                        b = i.Write( workingContexts, this.data.Contexts );
                        i = RegexMatch(b, i);
                    }
                    // Pending lists are pushed and each context's expression terminated before any
                    // output is written.
                    foreach ( WorkingContext wC in workingContexts ) {
                        if( wC.List != null )
                            wC.Expression.PushListe(wC.List);
                        wC.Expression.Terminate();
                    }
                    // The file is rewritten on every parse, with a ParseResult root that the walk
                    // from the first context fills.
                    using( XmlWriter writer = XmlWriter.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"result.xml") ) )
                    {
                        writer.WriteStartElement("ParseResult");
                        WriteToXml( writer, w, workingContexts );
                        writer.WriteEndElement();
                        writer.Close();
                    }
                    // BeginInvoke does not wait, so the view update may run after the lock is
                    // released.
                    BeginInvoke(ldr,this,new EventArgs());
                }
                catch (Exception ex)
                {
                    // On failure, every working context's reader is aborted, and the message box
                    // includes the inner exception when there is one.
                    foreach( WorkingContext wC in workingContexts ){
                        wC.Reader.Abort();
                    }
                    if (ex.InnerException != null)
                    {
                        MessageBox.Show(ex.Message + " : " + ex.InnerException.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The lock is released before the synchronous Invoke, so a UI thread waiting in
                // Monitor.Enter can take it and then process the re-enable call.
                Monitor.Exit(monitorObject);
                Invoke(uck,this,new EventArgs());
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {   
            // Queued on the thread pool so the window stays responsive while parsing.
            ThreadPool.QueueUserWorkItem(check);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The typed title is kept so it can be reselected after the rebinding resorts the
            // list.
            string title= cmbTexts.Text;
            // A selected title has its text replaced, a new non-empty title is added, and an empty
            // title stores nothing.
            if( cmbTexts.SelectedIndex!=-1 ){
                this.data[cmbTexts.Text] = this.txtSample.Text;
            }
            else if( !String.IsNullOrEmpty(cmbTexts.Text) ){
                this.data.AddText(cmbTexts.Text, this.txtSample.Text);
            }
            cmbTexts.DataSource = this.data.Titles;
            cmbTexts.Sorted = true;
            cmbTexts.ValueMember = "Value";
            cmbTexts.DisplayMember = "Key";
            this.cmbTexts.Sorted = true;
            // FindStringExact returns -1 when the title is not listed, which leaves nothing
            // selected.
            this.cmbTexts.SelectedIndex = this.cmbTexts.FindStringExact(title);
        }

        private void cmbTexts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 occurs after New text clears the selection; the sample box is left alone
            // then.
            if( cmbTexts.SelectedIndex==-1 )
                return;
            this.txtSample.Text = this.data[cmbTexts.Text];
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Clearing selection and title makes the next Add/Edit add a new entry instead of
            // overwriting one.
            cmbTexts.SelectedIndex = -1;
            txtSample.Text = "";
            cmbTexts.Text = "";
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removes by the title typed or selected; the sample box keeps its text.
            this.data.Remove(cmbTexts.Text);
            this.cmbTexts.DataSource = this.data.Titles;
            this.cmbTexts.Sorted = true;
            this.cmbTexts.ValueMember = "Value";
            this.cmbTexts.DisplayMember = "Key";
        }

        private void cmbContexts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbContexts.SelectedIndex == -1)
                return;
            // Each context switch binds the rule grid to a new BindingSource over that context's
            // Rules list.
            this.dgGrammar.DataSource= new BindingSource((cmbContexts.SelectedItem as GrammarContext).Rules, null);
        }

        private void dgContext_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Refuses to delete the last context, since the rule grid and the parse need one.
            if (this.data.Contexts.Count == 1)
            {
                MessageBox.Show("Need at least one context", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            GrammarContext gcSelected = this.cmbContexts.SelectedItem as GrammarContext;
            // Clearing DataSource before reassigning the same list makes the combo rebuild its
            // items; the previous selection is restored if the context still exists, else the
            // first one is chosen.
            this.cmbContexts.DataSource= null;
            this.cmbContexts.DataSource = this.data.Contexts;
            this.cmbContexts.Sorted = true;
            this.cmbContexts.ValueMember = "Name";
            this.cmbContexts.DisplayMember = "Title";
            if (this.data.Contexts.Contains(gcSelected))
                this.cmbContexts.SelectedItem = gcSelected;
            else
                this.cmbContexts.SelectedIndex = 0;
        }

        private void dgContext_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            GrammarContext gcSelected = this.cmbContexts.SelectedItem as GrammarContext;
            this.cmbContexts.DataSource = null;
            this.cmbContexts.DataSource = this.data.Contexts;
            this.cmbContexts.Sorted = true;
            this.cmbContexts.ValueMember = "Name";
            this.cmbContexts.DisplayMember = "Title";
            if (this.data.Contexts.Contains(gcSelected))
                this.cmbContexts.SelectedItem = gcSelected;
            else
                this.cmbContexts.SelectedIndex = 0;
        }

        private void dgContext_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Rebinds so edited names and titles show in the combo; the selection is not restored
            // here.
            this.cmbContexts.DataSource = null;
            this.cmbContexts.DataSource = this.data.Contexts;
            this.cmbContexts.Sorted = true;
            this.cmbContexts.ValueMember = "Name";
            this.cmbContexts.DisplayMember = "Title";
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Only the first selected row moves, and moving a rule up raises its precedence in the
            // regex alternation.
            if( this.dgGrammar.SelectedRows.Count>0 )
            {
                List<GrammarItem> list = (this.cmbContexts.SelectedItem as GrammarContext).Rules;
                // Row 0 cannot move up; e.g. row 2 swaps with row 1 and row 1 is then selected.
                if (this.dgGrammar.SelectedRows[0].Index > 0)
                {
                    int newIndex= this.dgGrammar.SelectedRows[0].Index - 1;
                    GrammarItem tmp = list[this.dgGrammar.SelectedRows[0].Index];
                    list[this.dgGrammar.SelectedRows[0].Index] = list[newIndex];
                    list[newIndex] = tmp;
                    (this.dgGrammar.DataSource as BindingSource).ResetBindings(false);
                    // ResetBindings(false) has redrawn the rows, so the moved rule is reselected
                    // at its new index.
                    this.dgGrammar.Rows[newIndex].Selected = true;
                }
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if( this.dgGrammar.SelectedRows.Count>0 )
            {
                List<GrammarItem> list = (this.cmbContexts.SelectedItem as GrammarContext).Rules;
                // The last rule cannot move down; the bound adds are new-row line lies past
                // list.Count-1 and is never swapped.
                if (this.dgGrammar.SelectedRows[0].Index < list.Count-1 )
                {
                    int newIndex = this.dgGrammar.SelectedRows[0].Index + 1;
                    GrammarItem tmp = list[this.dgGrammar.SelectedRows[0].Index];
                    list[this.dgGrammar.SelectedRows[0].Index] = list[newIndex];
                    list[newIndex] = tmp;
                    (this.dgGrammar.DataSource as BindingSource).ResetBindings(false);
                    this.dgGrammar.Rows[newIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Centres both arrows across the row-header width and splits the column-header height
        /// between them. E.g. a 41-pixel header and 19-pixel buttons give an offset of 11; a
        /// 23-pixel header height gives halves of 11, so the up button sits at Top+2 and the down
        /// button at Top+11, each 9 pixels high.
        /// </summary>
        public void SetButtonsPosition()
        {
            this.btnUp.Left = this.dgGrammar.Left + ((this.dgGrammar.RowHeadersWidth - this.btnUp.Width) >> 1);
            this.btnDown.Left = this.dgGrammar.Left + ((this.dgGrammar.RowHeadersWidth - this.btnDown.Width) >> 1);

            this.btnUp.Top = this.dgGrammar.Top + 2;
            this.btnDown.Top = this.dgGrammar.Top + ( this.dgGrammar.ColumnHeadersHeight >> 1 );
            this.btnUp.Height = ( this.dgGrammar.ColumnHeadersHeight >> 1) - 2;
            this.btnDown.Height = ( this.dgGrammar.ColumnHeadersHeight >> 1) - 2;
        }

        private void dgGrammar_Resize(object sender, EventArgs e)
        {
            SetButtonsPosition();
        }

        private void dgGrammar_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            SetButtonsPosition();
        }

        private void dgGrammar_ColumnHeadersHeightChanged(object sender, EventArgs e)
        {
            SetButtonsPosition();
        }

        private void newMenu_Click(object sender, EventArgs e)
        {
            Monitor.Enter(monitorObject);
            // Only after the user saves or discards changes is the model replaced.
            if (SaveToModified()) {
                this.data = new GrammarItemList();
                // Clearing both names makes IsLoaded false, so FileName falls back to the default
                // name.
                this.ofd.FileName = String.Empty;
                this.sfd.FileName = String.Empty;
                this.cmbTexts.DataSource = this.data.Titles;
                this.cmbContexts.DataSource = this.data.Contexts;
                this.dgContext.DataSource = new BindingSource(this.data.Contexts, null);
                // This binding needs the new model to give cmbContexts a selected context.
                this.dgGrammar.DataSource = new BindingSource((this.cmbContexts.SelectedItem as GrammarContext).Rules, null);
            }
            Monitor.Exit(monitorObject);
        }

        private void MainBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled when the user cancels or the save-as dialog leaves changes
            // unsaved.
            e.Cancel = !this.SaveToModified();
        }

        private void csvExportMenu_Click(object sender, EventArgs e)
        {
            // The export borrows sfd, so the grammar path is kept and restored afterwards so that
            // IsLoaded and FileName keep pointing at the grammar file.
            string grammarFileName = this.sfd.FileName;
            this.sfd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The extension is dropped for the CSV suggestion, e.g. lang.f becomes lang.
            this.sfd.FileName = Path.GetFileNameWithoutExtension( FileName );
            this.sfd.Filter = "Fichiers CSV (*.csv)|*.csv";
            DialogResult r = this.sfd.ShowDialog();
            if (r == DialogResult.OK)
            {
                CSVWriter.Save(sfd.FileName, this.data);
            }
            this.sfd.FileName = grammarFileName;
        }
        #endregion

        /// <summary>
        /// These delegates match the signatures of Suspend, Resume and UpdateXmlView for Invoke and
        /// BeginInvoke from the worker thread.
        /// </summary>
        private delegate void LockButtons(object sender, EventArgs e);
        private delegate void UnlockButtons(object sender, EventArgs e);
        private delegate void LoadResult(object sender, EventArgs e);
    }
}
