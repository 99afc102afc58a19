/*
 * Survey definition as received: id, merchant, title, whether to offer a location choice, and its
 * questions.
 */
using System.Collections.Generic;

namespace Common.Mobile.Models.Feedback
{
    public class ModelFeedbackResponse
    {
        public int Id { get; set; }
        public int MerchantId { get; set; }
        public string Title { get; set; }
        public bool ShowLocationSelect { get; set; }
        public List<ModelFeedbackQuestion> FeedbackQuestions { get; set; }
    }
}
