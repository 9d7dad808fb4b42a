// Stand-in for the host program's preview pane helper (SQL into a DataSet, XSLT to HTML, shown in the grid's preview pane), written from the add-in's calls.
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using Stopwatch = BrariVan.Utility.Common.Stopwatch;

namespace BrariVan.Application.Framework.WinForms.Controls
{
    public class PreviewHelper
    {
        /// Used when no template file is found: every table of the data set as an HTML table.
        private const string GenericTemplate =
            "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">" +
            "<xsl:output method=\"html\"/>" +
            "<xsl:template match=\"/*\"><html><body>" +
            "<xsl:for-each select=\"*[not(name()=name(preceding-sibling::*[1]))]\">" +
            "<xsl:variable name=\"table\" select=\"name()\"/>" +
            "<h4><xsl:value-of select=\"$table\"/></h4><table border=\"1\">" +
            "<tr><xsl:for-each select=\"*\"><th><xsl:value-of select=\"name()\"/></th></xsl:for-each></tr>" +
            "<xsl:for-each select=\"../*[name()=$table]\"><tr><xsl:for-each select=\"*\"><td><xsl:value-of select=\".\"/></td></xsl:for-each></tr></xsl:for-each>" +
            "</table></xsl:for-each></body></html></xsl:template></xsl:stylesheet>";

        /// Reads the preview queries from the application settings
        /// "{pane}.{section}.{name}.Queries" (semicolon separated), ".Tables" and ".Labels".
        /// Answers false, with an empty query builder, when none is configured.
        public bool GetConfigurationData(string pane, string section, string name, out string[] tables,
            out StringBuilder queries, out string localizationStrings)
        {
            string prefix = pane + "." + section + "." + name + ".";
            string configuredQueries = ConfigurationManager.AppSettings[prefix + "Queries"];
            string configuredTables = ConfigurationManager.AppSettings[prefix + "Tables"];
            queries = new StringBuilder();
            tables = null;
            localizationStrings = ConfigurationManager.AppSettings[prefix + "Labels"];
            if (string.IsNullOrEmpty(configuredQueries) || string.IsNullOrEmpty(configuredTables))
            {
                return false;
            }
            queries.Append(configuredQueries);
            tables = configuredTables.Split(';');
            return true;
        }

        /// The template file from the application's PreviewTemplates folder (or beside it); the
        /// generic template when there is none.
        public string GetXSLTemplate(string templateName)
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string path in new[] { Path.Combine(baseDirectory, "PreviewTemplates", templateName), Path.Combine(baseDirectory, templateName) })
            {
                if (File.Exists(path))
                {
                    return File.ReadAllText(path);
                }
            }
            return GenericTemplate;
        }

        /// Replaces each native label name of the semicolon list in the template by its localized text.
        public string TranslateXSLTemplate(ILocalizer localizer, string xsl, string labels)
        {
            if (localizer == null || string.IsNullOrEmpty(labels))
            {
                return xsl;
            }
            foreach (string label in labels.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string localized = localizer.GetResourceString(label);
                if (!string.IsNullOrEmpty(localized) && localized != label)
                {
                    xsl = xsl.Replace("{" + label + "}", SecurityElementEscape(localized));
                }
            }
            return xsl;
        }

        private static string SecurityElementEscape(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }

        /// Runs each query of the semicolon-separated list; the i-th result is named tables[i].
        public DataSet GetDatasetForPreview(DBSession session, string query, string[] tables)
        {
            var data = new DataSet("Preview");
            string[] queries = query.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < queries.Length; i++)
            {
                if (queries[i].Trim().Length == 0)
                {
                    continue;
                }
                // The host's queries are written for its own database: names are matched to this one's.
                DataTable table = session.Query(DatabaseDialectHelper.NormalizeQuery(queries[i]));
                table.TableName = tables != null && i < tables.Length ? tables[i] : "Table" + i;
                data.Tables.Add(table);
            }
            return data;
        }

        public string TransformDataSet(DataSet data, string xsl)
        {
            var transform = new XslCompiledTransform();
            using (var reader = XmlReader.Create(new StringReader(xsl)))
            {
                transform.Load(reader);
            }
            var output = new StringWriter();
            using (var input = XmlReader.Create(new StringReader(data.GetXml())))
            {
                transform.Transform(input, null, output);
            }
            return output.ToString();
        }

        public void AddRenderTimingsToHTML(Stopwatch databaseWatch, Stopwatch transformWatch, Stopwatch totalWatch, ref string html)
        {
            string timings = string.Format("<!-- database {0} ms, transform {1} ms, total {2} ms -->",
                databaseWatch.ElapsedMillis(), transformWatch.ElapsedMillis(), totalWatch.ElapsedMillis());
            html = (html ?? string.Empty) + timings;
        }

        public void SetActiveRenderer(BrariVanGrid grid, RenderType renderType)
        {
            grid.ActiveRenderType = renderType;
        }

        public void RenderPreview(BrariVanGrid grid, string html)
        {
            HtmlRenderer renderer = grid.HtmlRenderer;
            if (renderer != null)
            {
                renderer.RenderPreview(html);
            }
        }
    }
}

namespace BrariVan.Application.Framework.WinForms
{
    /// The grid's preview pane. It keeps the HTML it was given and shows its text.
    public class HtmlRenderer : UserControl
    {
        private readonly TextBox _text = new TextBox();

        public HtmlRenderer()
        {
            _text.Multiline = true;
            _text.ReadOnly = true;
            _text.ScrollBars = ScrollBars.Vertical;
            _text.Dock = DockStyle.Fill;
            Controls.Add(_text);
        }

        internal string Html { get; private set; }

        internal void RenderPreview(string html)
        {
            Html = html ?? string.Empty;
            string text = Regex.Replace(Html, "<!--.*?-->", string.Empty, RegexOptions.Singleline);
            text = Regex.Replace(text, "<(br|/tr|/h[1-6]|/p|/div)[^>]*>", "\r\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "</t[dh]>", "\t", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]+>", string.Empty);
            _text.Text = System.Net.WebUtility.HtmlDecode(text).Trim();
        }

        public void RenderBlankPreview()
        {
            Html = string.Empty;
            _text.Text = string.Empty;
        }
    }
}
