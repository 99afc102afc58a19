/*
 * Backs a sign-up form with change-notifying properties, and a small response type returns the
 * outcome. Every setter compares the new value with the stored one and returns early when they
 * match, so listeners hear only real changes. Otherwise it stores the value and calls
 * OnPropertyChanged from NotifyHelper. The constructor pre-fills the birth date, so a fresh
 * instance already differs from an empty form.
 */
using System;

namespace Common.Mobile.Models.Account
{
    /// <summary>
    /// Derives from NotifyHelper, which supplies OnPropertyChanged. Each setter relies on that call
    /// to announce a change, so a setter that skips it leaves listeners unaware of the new value.
    /// </summary>
    public class ModelRegister : NotifyHelper
    {
        /// <summary>
        /// Backing fields hold the values. Writing a field directly bypasses both the equality
        /// check and the notification.
        /// </summary>
        private string _firstName;
        private string _lastName;
        private string _password;
        private string _confirmPassword;
        private string _emailAddress;
        private string _phone;
        private string _address1;
        private string _address2;
        private string _city;
        private string _state;
        private string _zipCode;
        private DateTime? _birthDate;
        private int _merchantId;
        private Guid _applicationId;
        private string _cardNumber;
        private string _referralCode;

        public string FirstName
        {
            get => _firstName;
            set
            {
                // The ordinal comparison is case-sensitive and treats null and empty as different.
                // Changing Smith to smith, or null to an empty string, counts as a change and
                // notifies, while assigning the same text again does nothing.
                if (string.Equals(_firstName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _firstName = value;
                OnPropertyChanged();
            }
        }

        public string LastName
        {
            get => _lastName;
            set
            {
                if (string.Equals(_lastName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _lastName = value;
                OnPropertyChanged();
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                // Password and ConfirmPassword are stored independently, and nothing in this type
                // checks that they match.
                if (string.Equals(_password, value, StringComparison.Ordinal))
                {
                    return;
                }

                _password = value;
                OnPropertyChanged();
            }
        }

        public string ConfirmPassword
        {
            get => _confirmPassword;
            set
            {
                if (string.Equals(_confirmPassword, value, StringComparison.Ordinal))
                {
                    return;
                }

                _confirmPassword = value;
                OnPropertyChanged();
            }
        }

        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                if (string.Equals(_emailAddress, value, StringComparison.Ordinal))
                {
                    return;
                }

                _emailAddress = value;
                OnPropertyChanged();
            }
        }

        public string Phone
        {
            get => _phone;
            set
            {
                if (string.Equals(_phone, value, StringComparison.Ordinal))
                {
                    return;
                }

                _phone = value;
                OnPropertyChanged();
            }
        }

        public string Address1
        {
            get => _address1;
            set
            {
                if (string.Equals(_address1, value, StringComparison.Ordinal))
                {
                    return;
                }

                _address1 = value;
                OnPropertyChanged();
            }
        }

        public string Address2
        {
            get => _address2;
            set
            {
                if (string.Equals(_address2, value, StringComparison.Ordinal))
                {
                    return;
                }

                _address2 = value;
                OnPropertyChanged();
            }
        }

        public string City
        {
            get => _city;
            set
            {
                if (string.Equals(_city, value, StringComparison.Ordinal))
                {
                    return;
                }

                _city = value;
                OnPropertyChanged();
            }
        }

        public string State
        {
            get => _state;
            set
            {
                if (string.Equals(_state, value, StringComparison.Ordinal))
                {
                    return;
                }

                _state = value;
                OnPropertyChanged();
            }
        }

        public string ZipCode
        {
            get => _zipCode;
            set
            {
                if (string.Equals(_zipCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _zipCode = value;
                OnPropertyChanged();
            }
        }

        public DateTime? BirthDate
        {
            get => _birthDate;
            set
            {
                // Nullable.Equals treats two nulls as equal and otherwise compares full date and
                // time values. A value on the same day but at a different time of day still
                // notifies.
                if (Nullable.Equals(_birthDate, value))
                {
                    return;
                }

                _birthDate = value;
                OnPropertyChanged();
            }
        }

        public int MerchantId
        {
            get => _merchantId;
            set
            {
                // Value types compare with ==, so setting zero on a new instance, where the field
                // already starts at zero, raises nothing.
                if (_merchantId == value)
                {
                    return;
                }

                _merchantId = value;
                OnPropertyChanged();
            }
        }

        public Guid ApplicationId
        {
            get => _applicationId;
            set
            {
                if (_applicationId == value)
                {
                    return;
                }

                _applicationId = value;
                OnPropertyChanged();
            }
        }

        public string CardNumber
        {
            get => _cardNumber;
            set
            {
                if (string.Equals(_cardNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _cardNumber = value;
                OnPropertyChanged();
            }
        }

        public string ReferralCode
        {
            get => _referralCode;
            set
            {
                if (string.Equals(_referralCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _referralCode = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Assigns through the BirthDate property rather than the field, so a change notification
        /// is raised during construction, before any listener can have subscribed. DateTime.Now is
        /// local time and keeps the time of day, so the default is the present moment eighteen
        /// years back. AddYears turns February 29 into February 28 when the target year is not a
        /// leap year.
        /// </summary>
        public ModelRegister()
        {
            // 18 years ago to default on screen
            BirthDate = DateTime.Now.AddYears(-18);
        }
    }

    /// <summary>
    /// Plain result of a registration attempt, holding whether it succeeded and a message. It has
    /// no change notification.
    /// </summary>
    public class ModelRegisterResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
