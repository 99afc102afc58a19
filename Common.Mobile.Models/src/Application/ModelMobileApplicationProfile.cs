/*
 * Holds an application's profile settings, with two members that turn missing loyalty account
 * format values into usable defaults.
 */
using System;
using System.Collections.Generic;

namespace Common.Mobile.Models.Application
{
    public class ModelMobileApplicationProfile
    {
        private string _loyaltyAccountPrefix;
        public Guid ApplicationId { get; set; }
        public int OsType { get; set; }
        public string AppInstallLink { get; set; }
        public string FacebookApplicationId { get; set; }
        public string FacebookApplicationName { get; set; }
        public bool IsDiscountRate { get; set; }
        public List<ModelApplicationVersion> AppVersions { get; set; }
        public List<int> MerchantIds { get; set; }
        /// <summary>
        /// Never returns null: an unset or null prefix reads as an empty string, so callers can
        /// concatenate it without a check.
        /// </summary>
        public string LoyaltyAccountPrefix {
            get => _loyaltyAccountPrefix ?? "";
            set => _loyaltyAccountPrefix = value;
        }
        public int? LoyaltyAccountLength { get; set; }

        /// <summary>
        /// Returns zero when LoyaltyAccountLength is null and its value otherwise.
        /// </summary>
        public int LoyaltyAccountLengthFinal => LoyaltyAccountLength.GetValueOrDefault();

        public bool IsGameEnabled { get; set; }
        public string GameFile { get; set; }
        public string MessageOfTheDay { get; set; }
    }
}
