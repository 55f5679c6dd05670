/*
 * Stand-in for Profile.Core's integration configuration: gives the base address of each named API.
 * ApiIntegrationConfiguration is the plain implementation a caller fills in, name to address.
 */
using System.Collections.Generic;

namespace Profile.Core.ApiIntegration.Configuration
{
    public interface IApiIntegrationConfiguration
    {
        string GetBaseAddress(string apiName);
    }

    public class ApiIntegrationConfiguration : IApiIntegrationConfiguration
    {
        public Dictionary<string, string> BaseAddresses { get; } = new Dictionary<string, string>();

        public string GetBaseAddress(string apiName) => BaseAddresses[apiName];
    }
}
