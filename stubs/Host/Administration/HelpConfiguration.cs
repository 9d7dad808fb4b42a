// Stand-in for the host program's help settings, written from the add-in's calls.
using System;
using System.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public static class HelpConfiguration
    {
        // The support article address comes from the environment (BRARIVAN_SUPPORT_ARTICLE_URL) or the app config key
        // "SupportArticleURL", a format with {0} for the article id; without one the article is looked up in the local help folder.
        public static string GetSupportArticleURL(int articleId)
        {
            string format = Environment.GetEnvironmentVariable("BRARIVAN_SUPPORT_ARTICLE_URL");
            if (string.IsNullOrEmpty(format))
            {
                try
                {
                    format = ConfigurationManager.AppSettings["SupportArticleURL"];
                }
                catch (ConfigurationErrorsException)
                {
                    format = null;
                }
            }
            if (string.IsNullOrEmpty(format))
            {
                string folder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help");
                return new Uri(System.IO.Path.Combine(folder, "article" + articleId + ".htm")).AbsoluteUri;
            }
            return string.Format(format, articleId);
        }
    }
}
