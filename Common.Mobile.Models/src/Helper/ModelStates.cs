/*
 * Bindable list of 51 entries, the 50 US states plus the District of Columbia, filled in the
 * constructor. Helpers project the abbreviations or names into fresh lists and look one up from
 * the other. Both lookups ignore case using current-culture rules, and return null when nothing
 * matches. States can be replaced through its setter, and every helper then works on the new
 * collection.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace Common.Mobile.Models.Helper
{
    public class ModelStates : NotifyHelper
    {
        private ObservableCollection<ModelState> _states;

        public ObservableCollection<ModelState> States
        {
            get { return _states; }
            set
            {
                // Equals compares references, so assigning the same collection instance again
                // raises no notification.
                if (Equals(_states, value)) return;
                _states = value;
                OnPropertyChanged();
            }
        }

        public ModelStates()
        {
            // Assigned through the property setter, so it follows the same notification path,
            // though no listener can be attached yet during construction.
            States = new ObservableCollection<ModelState>
            {
                new ModelState("AL", "Alabama"),
                new ModelState("AK", "Alaska"),
                new ModelState("AZ", "Arizona"),
                new ModelState("AR", "Arkansas"),
                new ModelState("CA", "California"),
                new ModelState("CO", "Colorado"),
                new ModelState("CT", "Connecticut"),
                new ModelState("DE", "Delaware"),
                new ModelState("DC", "District Of Columbia"),
                new ModelState("FL", "Florida"),
                new ModelState("GA", "Georgia"),
                new ModelState("HI", "Hawaii"),
                new ModelState("ID", "Idaho"),
                new ModelState("IL", "Illinois"),
                new ModelState("IN", "Indiana"),
                new ModelState("IA", "Iowa"),
                new ModelState("KS", "Kansas"),
                new ModelState("KY", "Kentucky"),
                new ModelState("LA", "Louisiana"),
                new ModelState("ME", "Maine"),
                new ModelState("MD", "Maryland"),
                new ModelState("MA", "Massachusetts"),
                new ModelState("MI", "Michigan"),
                new ModelState("MN", "Minnesota"),
                new ModelState("MS", "Mississippi"),
                new ModelState("MO", "Missouri"),
                new ModelState("MT", "Montana"),
                new ModelState("NE", "Nebraska"),
                new ModelState("NV", "Nevada"),
                new ModelState("NH", "New Hampshire"),
                new ModelState("NJ", "New Jersey"),
                new ModelState("NM", "New Mexico"),
                new ModelState("NY", "New York"),
                new ModelState("NC", "North Carolina"),
                new ModelState("ND", "North Dakota"),
                new ModelState("OH", "Ohio"),
                new ModelState("OK", "Oklahoma"),
                new ModelState("OR", "Oregon"),
                new ModelState("PA", "Pennsylvania"),
                new ModelState("RI", "Rhode Island"),
                new ModelState("SC", "South Carolina"),
                new ModelState("SD", "South Dakota"),
                new ModelState("TN", "Tennessee"),
                new ModelState("TX", "Texas"),
                new ModelState("UT", "Utah"),
                new ModelState("VT", "Vermont"),
                new ModelState("VA", "Virginia"),
                new ModelState("WA", "Washington"),
                new ModelState("WV", "West Virginia"),
                new ModelState("WI", "Wisconsin"),
                new ModelState("WY", "Wyoming")
            };
        }

        /// <summary>
        /// ToList builds a new list on each call, in collection order, so callers may change it
        /// without touching States.
        /// </summary>
        public System.Collections.Generic.List<string> Abbreviations()
        {
            return States.Select(s => s.Abbreviation).ToList();
        }

        /// <summary>
        /// Same as Abbreviations but projects the full names.
        /// </summary>
        public System.Collections.Generic.List<string> Names()
        {
            return States.Select(s => s.Name).ToList();
        }

        /// <summary>
        /// Matches ignoring case, e.g. "ny" gives "New York"; an unknown or null abbreviation gives
        /// null.
        /// </summary>
        public string GetName(string abbreviation)
        {
            return States.Where(s => s.Abbreviation.Equals(abbreviation, System.StringComparison.CurrentCultureIgnoreCase)).Select(s => s.Name).FirstOrDefault();
        }

        /// <summary>
        /// Reverse lookup by full name, e.g. "district of columbia" gives "DC"; if names repeat,
        /// the first match wins.
        /// </summary>
        public string GetAbbreviation(string name)
        {
            return States.Where(s => s.Name.Equals(name, System.StringComparison.CurrentCultureIgnoreCase)).Select(s => s.Abbreviation).FirstOrDefault();
        }
    }
}
