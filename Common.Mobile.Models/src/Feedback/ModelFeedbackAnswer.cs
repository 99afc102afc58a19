/*
 * One submitted answer, built from a question's id and the rating the user set on it.
 */
namespace Common.Mobile.Models.Feedback
{
    public class ModelFeedbackAnswer
    {
        public int FeedbackQuestionId { get; set; }
        public int Value { get; set; }

        public ModelFeedbackAnswer(ModelFeedbackQuestion question)
        {
            FeedbackQuestionId = question.Id;
            Value = question.Rating;
        }
    }
}
