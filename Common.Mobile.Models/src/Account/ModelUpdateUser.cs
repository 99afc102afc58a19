/*
 * Carries the fields a user edits to update their profile at one merchant, with the current
 * password alongside a new password and its confirmation. These are plain properties with no
 * checks, and nothing here compares Password with ConfirmPassword.
 */
using System;

namespace Common.Mobile.Models.Account
{
    public class ModelUpdateUser
    {
        public int MerchantId { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string CurrentPassword { get; set; }

        public string Password { get; set; }

        public string ConfirmPassword { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public string CallbackNumber { get; set; }
    }
}
