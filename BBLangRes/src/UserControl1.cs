/*
 * Builds a list of language dictionary paths and two parallel arrays of model names and model type
 * codes when the control is constructed, then answers copies and lookups from them. The language
 * list starts with a fixed English dictionary path, followed by the files in the Language folder
 * relative to the working directory. Index i in modelInfo and modelType describes the same model.
 * Callers should size arrays from the matching count getter before asking for a copy.
 */
using System;
using System.Windows.Controls;
using System.IO;

namespace BBLangRes
{
    public partial class UserControl1 : UserControl
    {
        string[] language;
        string[] filelist;
        int filelistCount;
        int count;
        int md_count;
        string[] modelInfo;
        string[] modelType;

        public UserControl1()
        {
            InitializeComponent();

            if (language == null) {
                try {
                    filelist = Directory.GetFiles("Language");
                    filelistCount =  filelist.Length;
                } catch(System.Exception) {
                    // A missing or unreadable Language folder leaves only the English entry, so
                    // count becomes 1.
                    filelistCount = 0;
                }

                language = new string[filelistCount + 1];

                language[0] = "Language\\ResourcesDictionary_en.xaml";

                for (int i=0; i<filelistCount; i++) {
                    language[i + 1] = filelist[i];
                }

                count = language.Length;
            }

            if (modelInfo == null) {
                // FindResource throws if a key is missing, and this cast needs Model_Count to be
                // stored as an int.
                md_count = (int)this.FindResource("Model_Count");
                modelInfo = new string[md_count];

                for (int i = 0; i < md_count; i++) {
                    // Resource names are 1-based, so model index 0 reads STR_BB_MODEL_1.
                    string name = string.Format("STR_BB_MODEL_{0}", i + 1);
                    modelInfo[i] = (string)this.FindResource(name);
                }

                modelType = new string[md_count];

                for (int i = 0; i < md_count; i++) {
                    string name = string.Format("STR_BB_MODEL_Type_{0}", i + 1);
                    modelType[i] = (string)this.FindResource(name);
                }
            }

        }

        public int getLanguageCount() {
            return count;
        }

        /// <summary>
        /// The caller's array must hold at least getLanguageCount() elements, or the copy throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void getLanguage(ref string[] lan) {
            for (int i = 0; i < count; i++) {    
                lan[i] = language[i];
            }
        }

        public int getModelCount() {
            return md_count;
        }

        public void getModelName(ref string[] mName) {
            for (int i = 0; i < md_count; i++) {
                mName[i] = modelInfo[i];
            }
        }

        public void getModelType(ref string[] mType) {
            for (int i = 0; i < md_count; i++) {
                mType[i] = modelType[i];
            }
        }

        /// <summary>
        /// Known codes map to 0 through 4 in this order. For example, 2_FX gives 4, while any
        /// unmatched string also gives 0, the same value as 2_A10.
        /// </summary>
        public int getModelTypeIdx(int idx) {
            int type_idx = 0;
            if (modelType[idx].CompareTo("2_A10") == 0) {
                type_idx = 0;
            }
            else if (modelType[idx].CompareTo("2_SB250") == 0) {
                type_idx = 1;
            }
            else if (modelType[idx].CompareTo("2_SB210") == 0) {
                type_idx = 2;
            }
            else if (modelType[idx].CompareTo("2_SB500") == 0) {
                type_idx = 3;
            }
            else if (modelType[idx].CompareTo("2_FX") == 0) {
                type_idx = 4;
            }

            return type_idx;
        }

        public string getModelName(int idx) {
            return modelInfo[idx];
        }

        /// <summary>
        /// Returns the type of the first model whose name matches under the culture-sensitive
        /// CompareTo, or an empty string when none matches.
        /// </summary>
        public string inModelNameOutType(string modelName) {
            string ret = "";

            for (int i = 0; i < md_count; i++) {
                if (modelInfo[i].CompareTo(modelName) == 0) {
                    ret = modelType[i];
                    break;
                }   
            }

            return ret;
        }
    }
}
