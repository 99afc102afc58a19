/*
 * Represents a stored payment card as a bindable object, using the same early-return setters in
 * which an unchanged value raises no notification. One constructor copies a scanned card's fields,
 * turning its numeric expiry month and year into strings. FormatedExDate and IsExpired are
 * computed from ExMonth and ExYear, so those two setters also announce changes to both. Unlike
 * ModelOrder, no property here has a JsonProperty name, and FormatedExDate alone is marked
 * JsonIgnore.
 */
using System;
using Common.Mobile.Models.Account;
using Newtonsoft.Json;

namespace Common.Mobile.Models.Payment
{
    public class ModelPaymentMethodBase : NotifyHelper
    {
        private bool _isDefault;
        private string _id;
        private string _userId;
        private CardType _cardType;
        private string _lastFourDigitsOfCard;
        private DateTime _dateAdded;
        private bool _isActive;
        private DateTime _dateModified;
        private bool _isAvailableForFutureUse;
        private string _name;
        private string _cardNumber;
        private string _exMonth;
        private string _exYear;
        private string _postalCode;
        private string _encryptedData;
        private ModelUser _user;

        public ModelPaymentMethodBase()
        {
        }

        /// <summary>
        /// A null scanned card leaves every property at its default. DateAdded takes local time
        /// from DateTime.Now, whereas IsExpired compares against UTC. Month 3 becomes "3", not
        /// "03", and LastFourDigits becomes "" when the scanned number is shorter than four
        /// characters. Id, UserId, IsDefault and IsActive are not set here.
        /// </summary>
        public ModelPaymentMethodBase(ModelScannedCard scannedCard)
        {
            if (scannedCard == null) return;

            CardType = scannedCard.CardType;
            LastFourDigits = scannedCard.Last4;
            DateAdded = DateTime.Now;
            Name = scannedCard.CardHolderName;
            CardNumber = scannedCard.CardNumber;
            ExMonth = scannedCard.ExpirationMonth.ToString();
            ExYear = scannedCard.ExpirationYear.ToString();
            PostalCode = scannedCard.ZipCode;
        }

        public string Id
        {
            get => _id;
            set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal)) return;

                _id = value;
                OnPropertyChanged();
            }
        }

        public string UserId
        {
            get => _userId;
            set
            {
                if (string.Equals(_userId, value, StringComparison.Ordinal)) return;

                _userId = value;
                OnPropertyChanged();
            }
        }

        public CardType CardType
        {
            get => _cardType;
            set
            {
                if (_cardType == value) return;

                _cardType = value;
                OnPropertyChanged();
            }
        }

        public string LastFourDigits
        {
            get => _lastFourDigitsOfCard;
            set
            {
                if (string.Equals(_lastFourDigitsOfCard, value, StringComparison.Ordinal)) return;

                _lastFourDigitsOfCard = value;
                OnPropertyChanged();
            }
        }

        public DateTime DateAdded
        {
            get => _dateAdded;
            set
            {
                if (DateTime.Equals(_dateAdded, value)) return;

                _dateAdded = value;
                OnPropertyChanged();
            }
        }

        public bool IsDefault
		{
            get => _isDefault;
            set
			{
                if (_isDefault == value) return;

                _isDefault = value;
                OnPropertyChanged();
            }
		}

        public bool IsActive
        {
            get => _isActive;
            set
            {
                if (_isActive == value) return;

                _isActive = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Last modified date of the card.
        /// </summary>
        public DateTime DateModified
        {
            get => _dateModified;
            set
            {
                if (DateTime.Equals(_dateModified, value)) return;

                _dateModified = value;
                OnPropertyChanged();
            }
        }

        public bool IsAvailableForFutureUse
        {
            get => _isAvailableForFutureUse;
            set
            {
                if (_isAvailableForFutureUse == value) return;

                _isAvailableForFutureUse = value;
                OnPropertyChanged();
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;

                _name = value;
                OnPropertyChanged();
            }
        }

        public string CardNumber
        {
            get => _cardNumber;
            set
            {
                if (string.Equals(_cardNumber, value, StringComparison.Ordinal)) return;

                _cardNumber = value;
                OnPropertyChanged();
            }
        }

        public string ExMonth
        {
            get => _exMonth;
            set
            {
                if (string.Equals(_exMonth, value, StringComparison.Ordinal)) return;

                _exMonth = value;
                // ExMonth feeds FormatedExDate and IsExpired, which have no setters, so their
                // listeners are told here before the ExMonth change itself.
                OnPropertyChanged("FormatedExDate");
                OnPropertyChanged("IsExpired");
                OnPropertyChanged();
            }
        }

        public string ExYear
        {
            get => _exYear;
            set
            {
                if (string.Equals(_exYear, value, StringComparison.Ordinal)) return;

                _exYear = value;
                // Same as ExMonth: both derived properties depend on the year, so they are
                // announced with it.
                OnPropertyChanged("FormatedExDate");
                OnPropertyChanged("IsExpired");
                OnPropertyChanged();
            }
        }

        public string PostalCode
        {
            get => _postalCode;
            set
            {
                if (string.Equals(_postalCode, value, StringComparison.Ordinal)) return;

                _postalCode = value;
                OnPropertyChanged();
            }
        }

        public string EncryptedData
        {
            get => _encryptedData;
            set
            {
                if (string.Equals(_encryptedData, value, StringComparison.Ordinal)) return;

				_encryptedData = value;
				OnPropertyChanged();
			}
        }

        [JsonIgnore]
        public string FormatedExDate => ExMonth + "/" + ExYear;

        public virtual ModelUser User
        {
            get => _user;
            set
            {
                if (Equals(_user, value)) return;

                _user = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Computed on each read and, unlike FormatedExDate, not marked JsonIgnore. A card counts
        /// as valid through the whole of its expiry month.
        /// </summary>
        public bool IsExpired
        {
            get
            {
                // A missing or blank month or year counts as expired.
                if (string.IsNullOrWhiteSpace(ExYear) || string.IsNullOrWhiteSpace(ExMonth))
                    return true;

                // int.Parse throws FormatException on non-numeric text such as "ab". ExYear must
                // hold a four-digit year, because a two-digit "27" parses below the current UTC
                // year and reads as expired.
                if (int.Parse(ExYear) < DateTime.UtcNow.Year)
                    return true;

                if (int.Parse(ExYear) == DateTime.UtcNow.Year)
                {
                    // Within the current UTC year, ExMonth 4 is still valid during month 4 and
                    // becomes expired from month 5 onward.
                    if (int.Parse(ExMonth) < DateTime.UtcNow.Month)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
    }
}
