/*
 * Holds one loyalty account of a user at a merchant and derives a dollar balance and a point
 * balance from the Points text. Both getters split Points on spaces and commas and read it only
 * when exactly four pieces result; otherwise they return zero.
 */
using System;

namespace Common.Mobile.Models.Account
{
    public class ModelLoyaltyAccount
    {
        public Guid Id { get; set; }

        public int MerchantId { get; set; }

        public int UserId { get; set; }

        public bool IsPrimary { get; set; }

        public string AccountNumber { get; set; }

        public string DisplayAccountNumber { get; set; }

        public string Track { get; set; }

        public DateTime? GameLastPlayed { get; set; }

        public string Points { get; set; }

        /// <summary>
        /// Uses piece 3 divided by 100, so the pieces a, 150, b, 275 give 2.75. A non-numeric piece
        /// makes Parse throw.
        /// </summary>
        public double UsdBalance
        {
            get
            {
                if (!string.IsNullOrEmpty(Points))
                {
                    var split = Points.Split(' ', ',');
                    if (split.Length == 4)
                        return double.Parse(split[3]) / 100;
                }

                return 0;
            }
        }

        /// <summary>
        /// Uses the same split but reads piece 1, so that example gives 150.
        /// </summary>
        public int PointBalance
        {
            get
            {
                if (!string.IsNullOrEmpty(Points))
                {
                    var split = Points.Split(' ', ',');
                    if (split.Length == 4)
                        return int.Parse(split[1]);
                }

                return 0;
            }
        }
    }
}
