/*
 * Holds a user's profile together with their loyalty accounts and payment methods. Neither list
 * has an initializer, so both stay null unless filled, and code that iterates them must allow for
 * that.
 */
using System;
using System.Collections.Generic;
using Common.Mobile.Models.Payment;

namespace Common.Mobile.Models.Account
{
    public class ModelUser
    {
        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Password { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public string CallbackNumber { get; set; }

        public string CallbackNumberExtension { get; set; }

        public List<ModelLoyaltyAccount> LoyaltyAccounts { get; set; }

        public List<ModelPaymentMethodBase> PaymentMethods { get; set; }
    }
}
