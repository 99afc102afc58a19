/*
 * Game listing details; start, end and maximum score stay raw strings, so nothing here parses or
 * validates them.
 */
namespace Common.Mobile.Models.Game
{
    public class ModelGameInformation
    {
        public string Start { get; set; }
        public string End { get; set; }
        public int Status { get; set; }
        public string Url { get; set; }
        public string Title { get; set; }
        public string Desc { get; set; }

        public string MaxScore { get; set; }
        public string ImgBanner { get; set; }
    }
}
