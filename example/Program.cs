// Uses the library as the portal does: registers it beside the configuration of "CoreApi" (its base
// address from the first argument), resolves ICoreWebApiIntegration and prints what a few calls
// answer. Start the stand-in first: dotnet run --project stubs/CoreApi -- --urls http://127.0.0.1:5080
using Integrate.Core.WebApi.DTO.StaticData.Requests;
using Integrate.Core.WebApi.Integration;
using Microsoft.Extensions.DependencyInjection;
using Profile.Core.ApiIntegration.Configuration;

var configuration = new ApiIntegrationConfiguration();
configuration.BaseAddresses["CoreApi"] = args.FirstOrDefault() ?? "http://127.0.0.1:5080/";
var services = new ServiceCollection();
services.AddSingleton<IApiIntegrationConfiguration>(configuration);
services.AddCoreWebApiIntegration();
var api = services.BuildServiceProvider().GetRequiredService<ICoreWebApiIntegration>();

Console.WriteLine($"Title 2: Id {(await api.GetTitle(2)).Id}");
Console.WriteLine($"Countries: Ids {string.Join(", ", (await api.GetCountryList()).Select(country => country.Id))}");
var table = await api.GetDeductionCodeFilteredList(1, "Code,Name", "Code=PEN");
foreach (System.Data.DataRow row in table.Rows)
    Console.WriteLine($"Deduction code {row["Code"]}: {row["Name"]}");
foreach (var result in new[] { await api.CreateTitle(new CreateTitleRequest { Id = 100 }),
             await api.UpdateTitle(new UpdateTitleRequest { Id = 100 }), await api.DeleteTitle(new DeleteTitleRequest { Id = 100 }) })
    Console.WriteLine($"{(result.Success ? "Done" : "Refused")}: {result.Message}");
