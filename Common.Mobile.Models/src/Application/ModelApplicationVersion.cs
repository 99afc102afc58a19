/*
 * Describes one released version of an application and flags whether an update to it is required.
 */
using System;

namespace Common.Mobile.Models.Application
{
    public class ModelApplicationVersion
    {
        public Guid Id { get; set; }

        public Guid AppId { get; set; }

        public string Version { get; set; }

        public bool IsUpdateRequired { get; set; }
    }
}
