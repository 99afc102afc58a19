/*
 * Bindable feedback form that raises a change notification through NotifyHelper whenever a
 * property actually changes. It is seeded from a ModelFeedbackResponse, then collects the user's
 * location choice and comments before ModelFeedbackCollected flattens it for sending. SurveyId and
 * MerchantId have private setters, so only code inside this class, such as the constructor, can
 * set them. Questions holds the response's own list, not a copy, so ratings set on those question
 * objects are visible through both.
 */
using System.Collections.Generic;

namespace Common.Mobile.Models.Feedback
{
    public class ModelFeedback : NotifyHelper
    {
        private string _comments;
        private int _locationId;
        private int _surveyId;
        private bool _chooseLocation;
        private int _merchantId;
        private List<ModelFeedbackQuestion> _questions;
        public int SurveyId
        {
            get { return _surveyId; }
            private set
            {
                // Each setter returns early on an unchanged value, so bindings are not refreshed
                // needlessly.
                if (_surveyId == value) return;
                _surveyId = value;
                OnPropertyChanged();
            }
        }

        public int MerchantId
        {
            get { return _merchantId; }
            private set
            {
                if (_merchantId == value) return;
                _merchantId = value;
                OnPropertyChanged();
            }
        }

        public bool ChooseLocation
        {
            get { return _chooseLocation; }
            set
            {
                if (_chooseLocation == value) return;
                _chooseLocation = value;
                OnPropertyChanged();
            }
        }

        public int LocationId
        {
            get { return _locationId; }
            set
            {
                if (_locationId == value) return;
                _locationId = value;
                OnPropertyChanged();
            }
        }

        public List<ModelFeedbackQuestion> Questions
        {
            get { return _questions; }
            set
            {
                // Equals compares list references here, so assigning the same list instance again
                // raises nothing even if its contents changed.
                if (Equals(_questions, value)) return;
                _questions = value;
                OnPropertyChanged();
            }
        }

        public string Comments
        {
            get { return _comments; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing only letter case still counts
                // as a change.
                if (string.Equals(_comments, value, System.StringComparison.Ordinal)) return;
                _comments = value;
                OnPropertyChanged();
            }
        }

        public ModelFeedback() { }

        public ModelFeedback(ModelFeedbackResponse feedbackResponse)
        {
            // A null response, or one without questions, leaves every field at its default: ids
            // zero, ChooseLocation false, Questions null.
            if (feedbackResponse?.FeedbackQuestions == null) return;
            SurveyId = feedbackResponse.Id;
            MerchantId = feedbackResponse.MerchantId;
            Questions = feedbackResponse.FeedbackQuestions;
            ChooseLocation = feedbackResponse.ShowLocationSelect;
        }
    }
}
