using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace BOSTranslator
{
    public partial class CreateLanguageTableForm : Form
    {
        /// <summary>
        /// Offers the languages that every module folder of the profile copy has a
        /// Localization.&lt;culture&gt;.resx for, or with newLanguage the ones that lack it.
        /// </summary>
        public CreateLanguageTableForm(bool newLanguage)
        {
            InitializeComponent();

            string[] directories = Directory.GetDirectories(CMTranslatorMainForm.ApplicationDataPath);
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                // English is Localization.resx itself, shown as the en column of every table.
                if (culture.Name == "" || culture.Name == "en")
                {
                    continue;
                }
                bool hasFiles = directories.Length > 0 && Array.TrueForAll(directories, directory => File.Exists(Path.Combine(directory, "Localization." + culture.Name + ".resx")));
                if (hasFiles != newLanguage)
                {
                    listBoxLanguages.Items.Add(culture);
                }
            }
        }

        public ListBox.SelectedObjectCollection SelectedItems
        {
            get { return listBoxLanguages.SelectedItems; }
        }
    }
}
