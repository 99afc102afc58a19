/*
 * Names a font by file and font name, both fixed at construction. Id joins the two with a dash, so
 * a.ttf and Bold give a.ttf-Bold.
 */
namespace Common.Mobile.Models.Application
{
    public class ModelFont
    {
        public string Id => FileName + "-" + FontName;
        public string FileName { get; }
        public string FontName { get; }

        public ModelFont(string fileName, string fontName)
        {
            FileName = fileName;
            FontName = fontName;
        }
    }
}
