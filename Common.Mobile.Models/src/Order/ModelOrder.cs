/*
 * Holds one order as a bindable object that serializes to JSON and notifies listeners when a value
 * changes. Each property keeps its value in a private field and returns early when the incoming
 * value equals the stored one. Otherwise it writes the field and calls the inherited
 * OnPropertyChanged. The computed IsCurbSide reads OrderFulfillmentType, OrderType and
 * VehicleModel, so the setters of those three also raise a change for IsCurbSide. Every stored
 * property carries a JsonProperty name identical to the property's own, while IsCurbSide is
 * excluded from JSON.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Common.Mobile.Models.Helper;
using Common.Mobile.Models.Location;

namespace Common.Mobile.Models.Order
{
    /// <summary>
    /// Change notification comes from NotifyHelper. No property here computes one amount from
    /// another, so totals, balance, fees and discounts stay exactly as assigned until something
    /// sets them again.
    /// </summary>
    public class ModelOrder : NotifyHelper
    {
        /// <summary>
        /// Backing fields are written only by their matching setters in this class, which keeps the
        /// early-return equality checks in step with what listeners were last told.
        /// </summary>
        private int _id;
        private int _userId;
        private ModelCustomer _customer;
        private OrderStatus _orderStatus;
        private OrderType _orderType;
        private string _specialInstructions;
        private DateTime _orderDate;
        private DateTime _pickupDate;
        private DateTime _readyDate;
        private string _timeZoneId;
        private ModelLocation _location;
        private int _menuId;
        private string _tableNumber;
        private OrderFulfillmentType _orderFulfillmentType;
        private string _urlAliasSourceMerchantLocationId;
        /// <summary>
        /// Money amounts are double, so values such as 0.1 + 0.2 are not exact decimals, and the
        /// setters compare those binary values as they are.
        /// </summary>
        private double _totalPayment;
        private double _totalDiscount;
        private double _tax;
        private double _gratuity;
        private double _subtotal;
        private double _deliveryFee;
        private double _total;
        private double _balanceDue;
        private double _discountPercentage;
        private double _discountAmount;
        private double _totalSurcharge;
        private double _surchargePercentage;
        private double _convenienceFee;
        private double _loyaltyDiscount;
        private int _promoId;
        private bool _isUsual;
        private string _applicationId;
        private string _deliveryZoneId;
        private string _vehicleModel;
        private string _vehicleColor;
        private bool _isMerchantAppOrder;
        /// <summary>
        /// A plain long rather than an enum, so its values pass through as raw numbers with no
        /// mapping in this class.
        /// </summary>
        private long _paymentCollectionType;
        private IList<ModelOrderItem> _items;
        private double _giftCardPayment;
        private double _offerDiscount;
        private DateTime _pickupTimeLocal;

        public ModelOrder()
        {
            // Starts every new order with an empty, non-null item list. The assignment goes
            // through the Items setter, and because null differs from the new list it raises an
            // Items change from inside the constructor.
            Items = new List<ModelOrderItem>();
        }

        /// <summary>
        /// The explicit JSON name keeps the wire format fixed even if the C# property is renamed,
        /// and the same holds for every JsonProperty below.
        /// </summary>
        [JsonProperty("Id")]
        public int Id
        {
            get => _id;
            set
            {
                // Returning early on an unchanged value suppresses redundant notifications, so
                // assigning the same Id twice raises one change, not two.
                if (_id == value) return;

                _id = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("UserId")]
        public int UserId
        {
            get => _userId;
            set
            {
                if (_userId == value) return;

                _userId = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("Customer")]
        public ModelCustomer Customer
        {
            get => _customer;
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the instance's
                // Equals. Whether an equivalent but distinct customer object counts as a change
                // therefore depends on ModelCustomer's own equality.
                if (Equals(_customer, value)) return;

                _customer = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("OrderStatus")]
        public OrderStatus OrderStatus
        {
            get => _orderStatus;
            set
            {
                // Enum values compare by their underlying number, so two enum names that share a
                // value would count as unchanged.
                if (_orderStatus == value) return;

                _orderStatus = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("OrderType")]
        public OrderType OrderType
        {
            get => _orderType;
            set
            {
                if (_orderType == value) return;

                _orderType = value;

                // IsCurbSide has no setter of its own, so this setter announces its possible
                // change. That happens only when OrderType really changed, even if IsCurbSide's
                // result stays the same.
                OnPropertyChanged("IsCurbSide");
                OnPropertyChanged();
            }
        }

        [JsonProperty("SpecialInstructions")]
        public string SpecialInstructions
        {
            get => _specialInstructions;
            set
            {
                // Ordinal comparison makes a change in letter case alone count as a change and
                // notify. Null compared with null is equal, but null compared with "" is not.
                if (string.Equals(_specialInstructions, value, StringComparison.Ordinal)) return;

                _specialInstructions = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("OrderDate")]
        public DateTime OrderDate
        {
            get => _orderDate;
            set
            {
                // DateTime.Equals compares ticks only. A value with the same ticks but a different
                // Kind, such as Utc replacing Unspecified, is treated as unchanged, so the stored
                // Kind is kept.
                if (DateTime.Equals(_orderDate, value)) return;

                _orderDate = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("PickupDate")]
        public DateTime PickupDate
        {
            get => _pickupDate;
            set
            {
                if (DateTime.Equals(_pickupDate, value)) return;

                _pickupDate = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("ReadyDate")]
        public DateTime ReadyDate
        {
            get => _readyDate;
            set
            {
                if (DateTime.Equals(_readyDate, value)) return;

                _readyDate = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("TimeZoneId")]
        public string TimeZoneId
        {
            get => _timeZoneId;
            set
            {
                // The zone is kept as an opaque string, and nothing here converts OrderDate,
                // PickupDate or ReadyDate with it.
                if (string.Equals(_timeZoneId, value, StringComparison.Ordinal)) return;

                _timeZoneId = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("Location")]
        public ModelLocation Location
        {
            get => _location;
            set
            {
                // Same null-aware object.Equals check as Customer, so equality of locations
                // follows ModelLocation's own Equals.
                if (Equals(_location, value)) return;

                _location = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("MenuId")]
        public int MenuId
        {
            get => _menuId;
            set
            {
                if (_menuId == value) return;

                _menuId = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("TableNumber")]
        public string TableNumber
        {
            get => _tableNumber;
            set
            {
                if (string.Equals(_tableNumber, value, StringComparison.Ordinal)) return;

                _tableNumber = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("OrderFulfillmentType")]
        public OrderFulfillmentType OrderFulfillmentType
        {
            get => _orderFulfillmentType;
            set
            {
                if (_orderFulfillmentType == value) return;

                _orderFulfillmentType = value;

                // Fulfillment type is one of the three inputs to IsCurbSide, so its listeners are
                // told here as well.
                OnPropertyChanged("IsCurbSide");
                OnPropertyChanged();
            }
        }

        [JsonIgnore]
        public bool IsCurbSide
        {
            get
            {
                // True only for a CustomerPickup, CarryOut order with a non-empty VehicleModel.
                // Such an order with VehicleModel null or "" gives false, and it turns true once a
                // model is set. VehicleColor plays no part.
                return OrderFulfillmentType == OrderFulfillmentType.CustomerPickup && OrderType == OrderType.CarryOut &&
                       !string.IsNullOrEmpty(VehicleModel);
            }
        }

        [JsonProperty("UrlAliasSourceMerchantLocationId")]
        public string UrlAliasSourceMerchantLocationId
        {
            get => _urlAliasSourceMerchantLocationId;
            set
            {
                if (string.Equals(_urlAliasSourceMerchantLocationId, value, StringComparison.Ordinal)) return;

                _urlAliasSourceMerchantLocationId = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("TotalPayment")]
        public double TotalPayment
        {
            get => _totalPayment;
            set
            {
                // Exact double equality: any tiny rounding difference counts as a change. NaN
                // never equals itself, so assigning NaN notifies on every assignment.
                if (_totalPayment == value) return;

                _totalPayment = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("TotalDiscount")]
        public double TotalDiscount
        {
            get => _totalDiscount;
            set
            {
                if (_totalDiscount == value) return;

                _totalDiscount = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("Tax")]
        public double Tax
        {
            get => _tax;
            set
            {
                if (_tax == value) return;

                _tax = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("Gratuity")]
        public double Gratuity
        {
            get => _gratuity;
            set
            {
                if (_gratuity == value) return;

                _gratuity = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("Subtotal")]
        public double Subtotal
        {
            get => _subtotal;
            set
            {
                if (_subtotal == value) return;

                _subtotal = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("DeliveryFee")]
        public double DeliveryFee
        {
            get => _deliveryFee;
            set
            {
                if (_deliveryFee == value) return;

                _deliveryFee = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("Total")]
        public double Total
        {
            get => _total;
            set
            {
                // Total is stored as given. It is not recomputed when Subtotal, Tax, DeliveryFee,
                // Gratuity or any discount changes, so callers must set it alongside them.
                if (_total == value) return;

                _total = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("BalanceDue")]
        public double BalanceDue
        {
            get => _balanceDue;
            set
            {
                // BalanceDue is likewise independent of TotalPayment, GiftCardPayment and Total,
                // and nothing here keeps them consistent.
                if (_balanceDue == value) return;

                _balanceDue = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("DiscountPercentage")]
        public double DiscountPercentage
        {
            get => _discountPercentage;
            set
            {
                // Stored beside DiscountAmount with no link between them, so setting the
                // percentage leaves the amount untouched and the reverse holds too.
                if (_discountPercentage == value) return;

                _discountPercentage = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("DiscountAmount")]
        public double DiscountAmount
        {
            get => _discountAmount;
            set
            {
                if (_discountAmount == value) return;

                _discountAmount = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("TotalSurcharge")]
        public double TotalSurcharge
        {
            get => _totalSurcharge;
            set
            {
                if (_totalSurcharge == value) return;

                _totalSurcharge = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("SurchargePercentage")]
        public double SurchargePercentage
        {
            get => _surchargePercentage;
            set
            {
                // Like the discount pair, SurchargePercentage and TotalSurcharge are set
                // separately and never derived from each other here.
                if (_surchargePercentage == value) return;

                _surchargePercentage = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("ConvenienceFee")]
        public double ConvenienceFee
        {
            get => _convenienceFee;
            set
            {
                if (_convenienceFee == value) return;

                _convenienceFee = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("LoyaltyDiscount")]
        public double LoyaltyDiscount
        {
            get => _loyaltyDiscount;
            set
            {
                if (_loyaltyDiscount == value) return;

                _loyaltyDiscount = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("PromoId")]
        public int PromoId
        {
            get => _promoId;
            set
            {
                if (_promoId == value) return;

                _promoId = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("IsUsual")]
        public bool IsUsual
        {
            get => _isUsual;
            set
            {
                if (_isUsual == value) return;

                _isUsual = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("ApplicationId")]
        public string ApplicationId
        {
            get => _applicationId;
            set
            {
                if (string.Equals(_applicationId, value, StringComparison.Ordinal)) return;

                _applicationId = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("DeliveryZoneId")]
        public string DeliveryZoneId
        {
            get => _deliveryZoneId;
            set
            {
                if (string.Equals(_deliveryZoneId, value, StringComparison.Ordinal)) return;

                _deliveryZoneId = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("VehicleModel")]
        public string VehicleModel
        {
            get => _vehicleModel;
            set
            {
                // Ordinal comparison means going from null to "" counts as a change and raises
                // both notifications, even though IsCurbSide is false in both cases.
                if (string.Equals(_vehicleModel, value, StringComparison.Ordinal)) return;

                _vehicleModel = value;

                OnPropertyChanged("IsCurbSide");
                OnPropertyChanged();
            }
        }

        [JsonProperty("VehicleColor")]
        public string VehicleColor
        {
            get => _vehicleColor;
            set
            {
                // Unlike VehicleModel, the color does not feed IsCurbSide, so only its own change
                // is raised.
                if (string.Equals(_vehicleColor, value, StringComparison.Ordinal)) return;

                _vehicleColor = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("IsMerchantAppOrder")]
        public bool IsMerchantAppOrder
        {
            get => _isMerchantAppOrder;
            set
            {
                if (_isMerchantAppOrder == value) return;

                _isMerchantAppOrder = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("PaymentCollectionType")]
        public long PaymentCollectionType
        {
            get => _paymentCollectionType;
            set
            {
                if (_paymentCollectionType == value) return;

                _paymentCollectionType = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("Items")]
        public IList<ModelOrderItem> Items
        {
            get => _items;
            set
            {
                // Only replacing the list with a different instance notifies. Adding or removing
                // items in the current list bypasses this setter and raises nothing here.
                // Assigning null is accepted and undoes the constructor's empty list.
                if (Equals(_items, value)) return;

                _items = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("GiftCardPayment")]
        public double GiftCardPayment
        {
            get => _giftCardPayment;
            set
            {
                if (_giftCardPayment == value) return;

                _giftCardPayment = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("OfferDiscount")]
        public double OfferDiscount
        {
            get => _offerDiscount;
            set
            {
                if (_offerDiscount == value) return;

                _offerDiscount = value;
                OnPropertyChanged();
            }
        }

        [JsonProperty("PickupTimeLocal")]
        public DateTime PickupTimeLocal
        {
            get => _pickupTimeLocal;
            set
            {
                // Kept separately from PickupDate, and neither is derived from the other or from
                // TimeZoneId in this class.
                if (DateTime.Equals(_pickupTimeLocal, value)) return;

                _pickupTimeLocal = value;
                OnPropertyChanged();
            }
        }
    }
}
