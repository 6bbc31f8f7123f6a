/*
 * Edits the per-folder resx string tables of several languages in a tabbed grid and writes them
 * back. On load it seeds a per-user copy of the Translations folder that sits beside the
 * executable, and all later reads and writes use that copy. Edit language and New language each
 * build one DataTable per subfolder from its Localization.resx, with index, comment and en columns
 * followed by one column per chosen culture, and show it in a grid on a tab named after the
 * folder. Save walks the tabs and writes one Localization.<culture>.resx per language column, and
 * Save and Send then zips the whole user copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace BOSTranslator
{
    public partial class CMTranslatorMainForm : Form
    {
        /// <summary>
        /// Table of the most recently built tab, or the last one saved. Null means no tabs are
        /// loaded, which skips the replace confirmation and makes Save do nothing.
        /// </summary>
        DataTable TranslationData;
        internal static string ApplicationDataPath;
        string ApplicationPath;
        
        public CMTranslatorMainForm()
        {
            InitializeComponent();
        }

        private void CMTranslatorMainForm_Load(object sender, EventArgs e)
        {
            ApplicationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Translations";
            // Per-user working copy that every button reads and writes. It is static and is set
            // only here, when the form loads.
            ApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\RenriLia\BOSTranslator\Translations";
            
            if (!Directory.Exists(ApplicationDataPath))
            {
                Directory.CreateDirectory(ApplicationDataPath);
                CopyFilesRecursively(new DirectoryInfo(ApplicationPath), new DirectoryInfo(ApplicationDataPath));
            }
            else 
            { 
                // When the shipped folder's creation time is later than the user copy's, the copy
                // and any translations saved into it are deleted and rebuilt from the shipped
                // files.
                if (Directory.GetCreationTime(ApplicationPath) > Directory.GetCreationTime(ApplicationDataPath))
                {
                    Directory.Delete(ApplicationDataPath, true);
                    Directory.CreateDirectory(ApplicationDataPath);
                    CopyFilesRecursively(new DirectoryInfo(ApplicationPath), new DirectoryInfo(ApplicationDataPath));
                }
            }
        }

        /// <summary>
        /// Mirrors source into target. Each subdirectory is created under target and recursed into
        /// before the files at this level are copied, and same-named files are overwritten. Files
        /// that exist only in target are left in place.
        /// </summary>
        public static void CopyFilesRecursively(DirectoryInfo source, DirectoryInfo target)
        {
            foreach (DirectoryInfo dir in source.GetDirectories())
                CopyFilesRecursively(dir, target.CreateSubdirectory(dir.Name));
            foreach (FileInfo file in source.GetFiles())
                file.CopyTo(Path.Combine(target.FullName, file.Name), true);
        }

        private void toolStripButtonLoadSupported_Click(object sender, EventArgs e)
        {
            // A non-null table means tabs are showing. The user must confirm before they are
            // discarded, and Cancel leaves everything unchanged.
            if (TranslationData != null)
            {
                if (MessageBox.Show(this, "Are you sure? Current table will be deleted.", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
                tabControl1.TabPages.Clear();
            }

            var createLanguageTableForm = new CreateLanguageTableForm(false);
            createLanguageTableForm.ShowDialog();

            if (createLanguageTableForm.DialogResult == DialogResult.OK)
            {

                // Each subfolder of the user copy becomes one tab, so each subfolder is read as
                // holding a Localization.resx.
                foreach (var directory in Directory.GetDirectories(ApplicationDataPath))
                {
                    TranslationData = new DataTable();
                    DataColumn indexColumn = TranslationData.Columns.Add("index", typeof(string));
                    indexColumn.DataType = System.Type.GetType("System.String");
                    // index is the primary key, so a resource name that appears twice in
                    // Localization.resx makes Rows.Add throw, and the Select below finds one row
                    // per name.
                    TranslationData.PrimaryKey = new DataColumn[] { indexColumn };
                    TranslationData.Columns.Add("comment", typeof(string));
                    TranslationData.Columns.Add("en", typeof(string));

                    // UseResXDataNodes makes the enumerator yield ResXDataNode values, which carry
                    // the comment along with the value.
                    var resXEnumerator = new ResXResourceReader(directory + @"\Localization.resx") { UseResXDataNodes = true }.GetEnumerator();


                    while (resXEnumerator.MoveNext())
                    {
                        ResXDataNode resXDataNode = (ResXDataNode)resXEnumerator.Value;
                        DataRow mainDataRow = TranslationData.NewRow();
                        mainDataRow["index"] = resXDataNode.Name;
                        mainDataRow["comment"] = resXDataNode.Comment;
                        // The base value is cast, so a non-string resource in the base file throws
                        // here. The localized values below are instead skipped unless they are
                        // strings.
                        mainDataRow["en"] = (string)resXDataNode.GetValue((System.ComponentModel.Design.ITypeResolutionService)null);

                        TranslationData.Rows.Add(mainDataRow);
                    }
                    // Reset rewinds the base enumerator so the per-culture loop can walk the same
                    // names again. It is reset again after each culture.
                    resXEnumerator.Reset();
                    
                    foreach (CultureInfo item in createLanguageTableForm.SelectedItems)
                    {
                        // The column is named by the culture name, for example de-DE, which is
                        // also the file suffix that Save later writes to.
                        TranslationData.Columns.Add(item.Name, typeof(string));
                        var resXLocalizedReader = new ResXResourceReader(directory + @"\Localization." + item.Name + ".resx") { UseResXDataNodes = true };
                        var resXLocalizedEnumerator = resXLocalizedReader.GetEnumerator();

                        // For every base name the whole localized file is scanned from the start.
                        // With 200 names and 200 localized entries that is 40,000 node reads per
                        // culture. A name missing from the localized file leaves its cell DBNull,
                        // and localized names absent from the base file are ignored.
                        while (resXEnumerator.MoveNext())
                        {
                            ResXDataNode resXDataNode = (ResXDataNode)resXEnumerator.Value;
                            // Quotes in the name are doubled so the filter expression stays valid.
                            // For example, the name It's becomes index='It''s'.
                            DataRow dataRow = TranslationData.Select("index='"+ resXDataNode.Name.Replace("'", "''")  +"'")[0];
                            while (resXLocalizedEnumerator.MoveNext())
                            {
                                ResXDataNode resXDataLocalizedNode = (ResXDataNode)resXLocalizedEnumerator.Value;
                                if (resXDataLocalizedNode.Name == resXDataNode.Name)
                                {
                                    var val = resXDataLocalizedNode.GetValue((System.ComponentModel.Design.ITypeResolutionService)null);
                                    if (val is string)
                                    {
                                        dataRow[item.Name] = val;
                                    }
                                }
                            }
                            resXLocalizedEnumerator.Reset();
                        }
                        resXEnumerator.Reset();
                    }
                    
                    dataGridView1 = new DataGridView();
                    dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                    dataGridView1.Dock = DockStyle.Fill;
                    dataGridView1.Location = new Point(0, 25);
                    dataGridView1.Name = "dataGridView1";
                    dataGridView1.Size = new Size(723, 434);
                    dataGridView1.TabIndex = 3;

                    dataGridView1.DataSource = null;
                    dataGridView1.DataSource = TranslationData;

                    // The tab title is the bare folder name. Save rebuilds the folder path from
                    // this title.
                    string foldername = new DirectoryInfo(directory).Name;

                    tabPage1 = new TabPage(foldername);
                    tabPage1.Controls.Add(dataGridView1);
                    tabControl1.Controls.Add(tabPage1);
                }   
            }
        }

        private void toolStripButtonAddLanguage_Click(object sender, EventArgs e)
        {
            if (TranslationData != null)
            {
                if (MessageBox.Show(this, "Are you sure? Current table will be deleted.", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
                tabControl1.TabPages.Clear();
            }

            // Builds the same tables as Edit language, but the chosen culture columns start empty
            // instead of being read from existing files.
            var createLanguageTableForm = new CreateLanguageTableForm(true);
            createLanguageTableForm.ShowDialog();

            if (createLanguageTableForm.DialogResult == DialogResult.OK)
            {

                foreach (var directory in Directory.GetDirectories(ApplicationDataPath))
                {
                    TranslationData = new DataTable();
                    DataColumn indexColumn = TranslationData.Columns.Add("index", typeof(string));

                    indexColumn.DataType = System.Type.GetType("System.String");
                    TranslationData.PrimaryKey = new DataColumn[] { indexColumn };
                    TranslationData.Columns.Add("comment", typeof(string));
                    TranslationData.Columns.Add("en", typeof(string));
                    var resXEnumerator = new ResXResourceReader(directory + @"\Localization.resx") { UseResXDataNodes = true }.GetEnumerator();


                    while (resXEnumerator.MoveNext())
                    {
                        ResXDataNode resXDataNode = (ResXDataNode)resXEnumerator.Value;
                        DataRow mainDataRow = TranslationData.NewRow();
                        mainDataRow["index"] = resXDataNode.Name;
                        mainDataRow["comment"] = resXDataNode.Comment;
                        mainDataRow["en"] = (string)resXDataNode.GetValue((System.ComponentModel.Design.ITypeResolutionService)null);

                        TranslationData.Rows.Add(mainDataRow);
                    }
                    resXEnumerator.Reset();
                    
                    foreach (CultureInfo item in createLanguageTableForm.SelectedItems)
                    {
                        TranslationData.Columns.Add(item.Name, typeof(string));
                    }
                    
                    dataGridView1 = new DataGridView();
                    dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                    dataGridView1.Dock = DockStyle.Fill;
                    dataGridView1.Location = new Point(0, 25);
                    dataGridView1.Name = "dataGridView1";
                    dataGridView1.Size = new Size(723, 434);
                    dataGridView1.TabIndex = 3;

                    dataGridView1.DataSource = null;
                    dataGridView1.DataSource = TranslationData;

                    string foldername = new DirectoryInfo(directory).Name;

                    tabPage1 = new TabPage(foldername);
                    tabPage1.Controls.Add(dataGridView1);
                    tabControl1.Controls.Add(tabPage1);
                }
            }
        }

        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            // Nothing is written until a table has been built, either since start or since Load
            // Default.
            if (TranslationData != null)
            {
                string rootdir = "";
                foreach (TabPage tabPage in tabControl1.TabPages)
                {
                    // Each tab holds one control, the grid added when the tab was built, and that
                    // grid's DataSource is the table for its folder.
                    DataGridView tabDataGridView = (DataGridView)tabPage.Controls[0];
                    TranslationData = (DataTable) tabDataGridView.DataSource;
                    rootdir = ApplicationDataPath + "\\" + tabPage.Text;

                    // Columns 0 to 2 are index, comment and en, so only the culture columns from 3
                    // on are written. Localization.resx itself is never rewritten.
                    for (int i = 3; i < TranslationData.Columns.Count; i++)
                    {
                        // Caption defaults to the column name, which is the culture name given
                        // when the column was added.
                        string languageCode = TranslationData.Columns[i].Caption;

                        string resxpath = rootdir + "\\Localization." + languageCode + ".resx";

                        // The file is regenerated whole from the table. Entries that were in the
                        // old file but have no row are dropped.
                        if (File.Exists(resxpath))
                        {
                            File.Delete(resxpath);
                        }

                        using (ResXResourceWriter resxWriter = new ResXResourceWriter(resxpath))
                        {
                            for (int j = 0; j < TranslationData.Rows.Count; j++)
                            {
                                DataRow row = TranslationData.Rows[j];

                                object res = row[i];
                                // The English text is the fallback. A cell left empty is DBNull,
                                // not a string, so a row with en Open and no de-DE entry writes
                                // Open into Localization.de-DE.resx.
                                string translatedString = Convert.ToString(row[2]);

                                if (res is string)
                                {
                                    translatedString = (string)row[i];
                                }
                            
                                // The cast of row[0] holds because a primary key column does not
                                // accept null.
                                ResXDataNode resXDataNode = new ResXDataNode((string)row[0], translatedString);
                                resXDataNode.Comment = Convert.ToString(row[1]);
                                resxWriter.AddResource(resXDataNode);
                            }
                            // Generate writes all added nodes to the file. Disposing the writer at
                            // the end of the using block then closes it.
                            resxWriter.Generate();
                        }
                    }
                }
            }
        }

        private void toolStripButtonSend_Click(object sender, EventArgs e)
        {
            // The tables are saved before the target file is chosen and again after, so the
            // archive reflects the grids' current contents.
            toolStripButtonExport_Click(sender, e);
            saveFileDialog1.FileName = "Translations.zip";
            saveFileDialog1.Filter = "Zip File | *.zip";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                toolStripButtonExport_Click(sender, e);
                // The whole user copy is archived, with every folder and language file, not just
                // the folders open in tabs.
                ZipTranslation(ApplicationDataPath, saveFileDialog1.FileName);
            }
        }

        private void ZipTranslation(string targetDirPath, string fileName)
        {
            // CreateFromDirectory throws if its destination file already exists, so the chosen file,
            // which the save dialog let the user agree to overwrite, is replaced. An old archive left
            // inside the data folder is removed so it is not packed into the new one.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            if (File.Exists(Path.Combine(targetDirPath, "Translations.zip")))
            {
                File.Delete(Path.Combine(targetDirPath, "Translations.zip"));
            }

            ZipFile.CreateFromDirectory(targetDirPath, fileName);
        }

        private void toolStripButtonGoogleTranslate_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButtonLoadDefault_Click(object sender, EventArgs e)
        {
            // Acts only when the user copy exists. After a Yes, the copy is deleted and reseeded
            // from the shipped folder.
            if (Directory.Exists(ApplicationDataPath))
            {
                if (MessageBox.Show("Are you sure you want to load the default translations? All saved translations will be lost.", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Directory.Delete(ApplicationDataPath, true);
                    if (!Directory.Exists(ApplicationDataPath))
                    {
                        Directory.CreateDirectory(ApplicationDataPath);
                        CopyFilesRecursively(new DirectoryInfo(ApplicationPath), new DirectoryInfo(ApplicationDataPath));
                        // Clearing the tabs and the table means the next Edit or New language does
                        // not ask for confirmation, and Save does nothing until tables are
                        // rebuilt.
                        tabControl1.TabPages.Clear();
                        TranslationData = null;

                    }
                }
            }
        }
    }

}
