/*
 * Stand-in for Profile.Core's ApiIntegration, the base of the typed clients of back-end services.
 * It joins the configured base address of the named API with a relative route, sends the request,
 * and reads the JSON answer with Newtonsoft.Json. A token given to GetAsync is sent as a bearer
 * token; otherwise the Authorization header of the current request, when there is one, is passed
 * on. A status that is not a success throws.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Profile.Core.ApiIntegration.Configuration;
using Profile.Core.Domain.Commands;

namespace Profile.Core.ApiIntegration
{
    public abstract class ApiIntegration
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly Uri _baseAddress;
        private readonly IHttpContextAccessor _httpContextAccessor;

        protected ApiIntegration(string apiName, IApiIntegrationConfiguration configuration) : this(apiName, configuration, null) { }

        protected ApiIntegration(string apiName, IApiIntegrationConfiguration configuration, IHttpContextAccessor httpContextAccessor)
        {
            _baseAddress = new Uri(configuration.GetBaseAddress(apiName).TrimEnd('/') + "/");
            _httpContextAccessor = httpContextAccessor;
        }

        protected Uri CreateRequestUri(string relativeRoute) => new Uri(_baseAddress, relativeRoute);

        protected async Task<T> GetAsync<T>(Uri uri, string token = null)
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, uri);
            return JsonConvert.DeserializeObject<T>(await SendAsync(request, token));
        }

        protected async Task<ICommandResult> PostAsync<T>(Uri uri, T dto)
        {
            using var request = new HttpRequestMessage(HttpMethod.Post, uri);
            request.Content = new StringContent(JsonConvert.SerializeObject(dto), Encoding.UTF8, "application/json");
            return JsonConvert.DeserializeObject<CommandResult>(await SendAsync(request, null));
        }

        private async Task<string> SendAsync(HttpRequestMessage request, string token)
        {
            var authorization = _httpContextAccessor?.HttpContext?.Request.Headers.Authorization.ToString();
            if (token != null)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            else if (!string.IsNullOrEmpty(authorization))
                request.Headers.TryAddWithoutValidation("Authorization", authorization);
            using var response = await Client.SendAsync(request);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }
    }
}
