using System.Diagnostics;
using System.IO;

namespace wechatSaver
{
    /// <summary>
    /// Turns a saved article page into PDF with wkhtmltopdf (Debian's package). It runs without an
    /// X display, so no xvfb-run is needed.
    /// </summary>
    public class PDFHelper
    {
        private const string wkhtmltopdfPath = "/usr/bin/wkhtmltopdf";

        /// <summary>
        /// Converts htmlFile into pdfFile, overwriting it. withImages and withBackground print the
        /// page's images and background colours; landscape turns the pages sideways. The page's
        /// local images (images/...) are read through --enable-local-file-access. Returns "ok" when
        /// pdfFile exists afterwards, else "fail". wkhtmltopdf may exit non-zero when a remote
        /// stylesheet cannot be loaded and still write the PDF, so the file decides, not the exit
        /// code. With CommonHelper.serverBase set, the page's remote stylesheets and images are
        /// asked of that server as a proxy, so nothing leaves for the real hosts.
        /// </summary>
        public string MainTransfer(string htmlFile, string pdfFile, bool withImages, bool withBackground, bool landscape)
        {
            string args = "--quiet --enable-local-file-access"
                + (withImages ? " --images" : " --no-images")
                + (withBackground ? " --background" : " --no-background")
                + (landscape ? " -O Landscape" : " -O Portrait")
                + " " + Quote(htmlFile) + " " + Quote(pdfFile);

            ProcessStartInfo psi = new ProcessStartInfo(wkhtmltopdfPath, args);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            if (CommonHelper.serverBase.Length > 0)
            {
                psi.EnvironmentVariables["http_proxy"] = CommonHelper.serverBase;
                psi.EnvironmentVariables["https_proxy"] = CommonHelper.serverBase;
            }
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
            }
            return File.Exists(pdfFile) ? "ok" : "fail";
        }

        private static string Quote(string path)
        {
            return "\"" + path.Replace("\"", "\\\"") + "\"";
        }
    }
}
