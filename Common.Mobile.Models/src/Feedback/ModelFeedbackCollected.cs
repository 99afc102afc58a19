/*
 * Flattens a filled-in ModelFeedback into the submitted shape: survey id, one answer per question
 * in list order, comments and location.
 */
using System.Collections.Generic;

namespace Common.Mobile.Models.Feedback
{
    public class ModelFeedbackCollected
    {
        public ModelFeedbackCollected() { }

        public ModelFeedbackCollected(ModelFeedback feedbackData)
        {
            FeedbackSurveyId = feedbackData.SurveyId;
            FeedbackQuestionResponses = new List<ModelFeedbackAnswer>();

            // Questions must not be null here, or the loop throws.
            foreach (var feedbackQuestion in feedbackData.Questions)
            {
                FeedbackQuestionResponses.Add(new ModelFeedbackAnswer(feedbackQuestion));
            }

            Comments = feedbackData.Comments;
            // LocationId is already an int, so this conversion keeps the value unchanged.
            LocationId = System.Convert.ToInt32(feedbackData.LocationId);
        }

        public int FeedbackSurveyId { get; set; }
        public List<ModelFeedbackAnswer> FeedbackQuestionResponses { get; set; }
        public string Comments { get; set; }
        public int LocationId { get; set; }
    }
}
