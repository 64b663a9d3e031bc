using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// バージョン情報フォーム
    /// 表示内容はアセンブリ属性（タイトル、バージョン、著作権、会社名、説明）から取得する
    /// </summary>
    partial class AboutBox1 : Form
    {
        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AboutBox1()
        {
            // This must come before the label assignments below because it creates the labels;
            // those fields are null until it runs.
            InitializeComponent();
            // AssemblyTitle is evaluated here and again on the next line, and each call does a
            // separate attribute lookup.
            this.Text = String.Format("{0} のバージョン情報", AssemblyTitle);
            this.labelTitle.Text = AssemblyTitle;
            this.labelVersion.Text = String.Format("バージョン {0}", AssemblyVersion);
            this.labelCopyright.Text = AssemblyCopyright;
            this.labelCompanyName.Text = AssemblyCompany;
            this.textBoxDescription.Text = AssemblyDescription;
        }

        #endregion

        #region アセンブリ属性アクセサ

        /// <summary>
        /// タイトル（属性が無いか空の場合はファイル名）
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                AssemblyTitleAttribute attribute = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
                // A title attribute that is present but empty counts as absent, so the caption
                // never shows a bare title.
                if (attribute != null && attribute.Title != "")
                {
                    return attribute.Title;
                }
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// バージョン
        /// </summary>
        public string AssemblyVersion
        {
            get
            {
                // This reads the assembly name's version, and ToString gives all four parts, for
                // example 2.1.0.0.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// 説明
        /// </summary>
        public string AssemblyDescription
        {
            get
            {
                AssemblyDescriptionAttribute attribute = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyDescriptionAttribute));
                // An absent attribute yields an empty string rather than null.
                return attribute == null ? "" : attribute.Description;
            }
        }

        /// <summary>
        /// 著作権
        /// </summary>
        public string AssemblyCopyright
        {
            get
            {
                AssemblyCopyrightAttribute attribute = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute));
                return attribute == null ? "" : attribute.Copyright;
            }
        }

        /// <summary>
        /// 会社名
        /// </summary>
        public string AssemblyCompany
        {
            get
            {
                AssemblyCompanyAttribute attribute = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCompanyAttribute));
                return attribute == null ? "" : attribute.Company;
            }
        }

        #endregion
    }
}
