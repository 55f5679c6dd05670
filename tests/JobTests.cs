/*
 * One test for each job of the library, reached as a caller does (AddCoreWebApiIntegration, then
 * ICoreWebApiIntegration) against the stand-in of the CoreApi, started here on a free loopback
 * port, then the error paths the jobs rest on. Each test changes only records that it made, or
 * those of a stand-in started for it alone.
 */
using System.Data;
using CoreApi;
using Integrate.Core.WebApi.Integration;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Profile.Core.ApiIntegration.Configuration;
using Profile.Core.Domain.Commands;
using Xunit;

namespace Integrate.Core.WebApi.Integration.Tests;

public class JobTests
{
    private const string Loopback = "http://127.0.0.1:0";
    private static readonly Guid NewsItem = Guid.Parse("0b5a2f8e-1c3d-4e5f-8a9b-0c1d2e3f4a5b");
    private static readonly Guid Notification = Guid.Parse("a1b2c3d4-e5f6-4a7b-8c9d-0e1f2a3b4c5d");
    private static readonly StringWriter Log = new();
    private static readonly Task<string> StandIn;

    static JobTests()
    {
        Console.SetOut(TextWriter.Synchronized(Log));
        StandIn = CoreApiStub.StartAsync(Loopback);
    }

    private static async Task<ICoreWebApiIntegration> Connect(string address = null, IHttpContextAccessor accessor = null)
    {
        var configuration = new ApiIntegrationConfiguration();
        configuration.BaseAddresses["CoreApi"] = address ?? await StandIn;
        var services = new ServiceCollection();
        services.AddSingleton<IApiIntegrationConfiguration>(configuration);
        if (accessor != null)
            services.AddSingleton(accessor);
        services.AddCoreWebApiIntegration();
        return services.BuildServiceProvider().GetRequiredService<ICoreWebApiIntegration>();
    }

    /// <summary>
    /// Runs the commands strictly in order, awaiting each before the next, because an Update or
    /// Delete needs the Create before it to have landed. The first failed command ends the test
    /// with the service's Message as failure text. The messages come back in order for tests that
    /// check them.
    /// </summary>
    private static async Task<List<string>> Succeeds(params Func<Task<ICommandResult>>[] commands)
    {
        var messages = new List<string>();
        foreach (var command in commands)
        {
            var result = await command();
            Assert.True(result.Success, result.Message);
            messages.Add(result.Message);
        }
        return messages;
    }

    /// <summary>
    /// Gives each row's value of the named column as a string, in row order. A name the table lacks
    /// throws from the DataRow indexer.
    /// </summary>
    private static string[] Column(DataTable table, string name) => table.Rows.Cast<DataRow>().Select(row => row[name].ToString()).ToArray();

    private static string[] Columns(DataTable table) => table.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToArray();

    [Fact]
    public async Task RegisterAndReachTheService()
    {
        // Stands in for the portal request the client runs inside. With the accessor registered,
        // its Authorization header is passed on, as the logged line then shows.
        var context = new DefaultHttpContext();
        context.Request.Headers.Authorization = "Bearer portal-user";
        var withAccessor = await Connect(accessor: new HttpContextAccessor { HttpContext = context });
        Assert.Equal(new[] { 1, 2 }, (await withAccessor.GetCountryList()).Select(country => country.Id));
        Assert.Contains("GET /Country/v3/GetList Bearer portal-user", Log.ToString());
        // A second client with no accessor registered still resolves and reaches the service.
        Assert.Equal(new[] { 1, 2 }, (await (await Connect()).GetCountryList()).Select(country => country.Id));
    }

    [Fact]
    public async Task AddressAndContactLookup()
    {
        var api = await Connect();
        Assert.Equal(2, (await api.GetAddress(2)).Id);
        Assert.Equal(1, (await api.GetContact(1)).Id);
    }

    [Fact]
    public async Task BankAccounts()
    {
        var api = await Connect();
        // Record 100 is created first because the Get and the Update need it. After the Delete,
        // the Get receives a 404, which the client turns into HttpRequestException.
        await Succeeds(() => api.CreateBankAccount(new() { Id = 100 }));
        Assert.Equal(100, (await api.GetBankAccount(100)).Id);
        await Succeeds(() => api.UpdateBankAccount(new() { Id = 100 }), () => api.DeleteBankAccount(new() { Id = 100 }));
        await Assert.ThrowsAsync<HttpRequestException>(() => api.GetBankAccount(100));
    }

    [Fact]
    public async Task PayrollDateAndMonthLists()
    {
        var api = await Connect();
        var lists = new[] { await api.GetPayrollDateList(1, "1,2", 0, true), await api.GetPayrollMonthList(1, "", 0, false),
            await api.GetSchemePayrollDateList(1, true, false), await api.GetSchemePayrollMonthList(2, false, true) };
        Assert.All(lists, list => Assert.Equal(new[] { 1, 2, 3 }, list.Select(date => date.Id)));
    }

    [Fact]
    public async Task DataDeletion()
    {
        var api = await Connect(await CoreApiStub.StartAsync(Loopback));
        Assert.Equal(new[] { 1, 2, 3 }, (await api.GetDataDeleteSummary(1, "1,2", "2026-12", true)).Select(row => row.Id));
        // Worked case: Ids 1, 2 and 3 are removed by the first three deletes. The DebitOrder and
        // Earnings deletes also aim at 3, find nothing and answer Success false. That leaves the
        // summary, which reads the same records, empty.
        var results = new[] { await api.DeleteEaoData(new() { Id = 1 }), await api.DeleteThirdPartyData(new() { Id = 2 }),
            await api.DeleteNettPayData(new() { Id = 3 }), await api.DeleteDebitOrderData(new() { Id = 3 }), await api.DeleteEarningsData(new() { Id = 3 }) };
        Assert.Equal(new[] { true, true, true, false, false }, results.Select(result => result.Success));
        Assert.Empty(await api.GetDataDeleteSummary(1, "1,2", "2026-12", true));
    }

    [Fact]
    public async Task DataArchiving()
    {
        var api = await Connect();
        Assert.Equal(new[] { 1, 2, 3 }, (await api.GetDataArchiveSummary(1, "1,2", "2026-12")).Select(row => row.Id));
        Assert.Equal(new[] { "ArchiveEaoData done for 1", "ArchiveTpData done for 2", "ArchiveNpData done for 3", "ArchiveEarningsData done for 4",
            "ArchivePayslipDeductionsData done for 5" }, await Succeeds(() => api.ArchiveEaoData(new() { Id = 1 }),
            () => api.ArchiveThirdPartyData(new() { Id = 2 }), () => api.ArchiveNettPayData(new() { Id = 3 }),
            () => api.ArchiveEarningsData(new() { Id = 4 }), () => api.ArchivePayslipDeductionsData(new() { Id = 5 })));
    }

    [Fact]
    public async Task BulkArchiving()
    {
        var api = await Connect();
        // Reads the same Cashbook records as the other summaries. The bulk archive itself is only
        // acknowledged.
        Assert.Equal(new[] { 1, 2, 3 }, (await api.GetBulkArchiveSummary(1, "1,2")).Select(row => row.Id));
        Assert.Equal(new[] { "BulkArchiveData done for 7" }, await Succeeds(() => api.BulkArchiveData(new() { Id = 7 })));
    }

    [Fact]
    public async Task CountriesProvincesCities()
    {
        var api = await Connect();
        // Each list comes from its own area, picked by the route's first segment. The country and
        // province Ids passed don't narrow the answer.
        Assert.Equal(new[] { 1, 2 }, (await api.GetCountryList()).Select(country => country.Id));
        Assert.Equal(new[] { 1, 2 }, (await api.GetProvinceList(1)).Select(province => province.Id));
        Assert.Equal(new[] { 1, 2 }, (await api.GetCityList(1)).Select(city => city.Id));
    }

    [Fact]
    public async Task ControlBankAccounts()
    {
        var api = await Connect();
        Assert.Equal(new[] { 1, 2 }, (await api.GetControlBankAccountList()).Select(account => account.Id));
        Assert.Equal(2, (await api.GetControlBankAccount(2)).Id);
    }

    [Fact]
    public async Task Dashboard()
    {
        var api = await Connect();
        Assert.Equal(new[] { 1, 2 }, (await api.GetDashboardSummary(1, "2026-12")).Select(row => row.Id));
        Assert.Equal(new[] { 1, 2 }, (await api.GetDashboardPhysicalDetail(1, "Acme Mining", "2026-12", 1)).Select(row => row.Id));
        Assert.Equal(new[] { 1, 2 }, (await api.GetDashboardLogicalDetail(1, "2026-12", 2)).Select(row => row.Id));
    }

    [Fact]
    public async Task DeductionCodes()
    {
        var api = await Connect();
        Assert.Equal(new[] { 1, 2, 3 }, (await api.GetDeductionCodeList(1, 1)).Select(code => code.Id));
        // This list also comes from the DeductionCode area. Only the log check proves that the
        // employee id went into the GetDeductionsForEmployee route.
        Assert.Equal(new[] { 1, 2, 3 }, (await api.GetDeductionsForEmployee(7)).Select(code => code.Id));
        Assert.Contains("GET /DeductionCode/v3/GetDeductionsForEmployee/7", Log.ToString());
        await Succeeds(() => api.CreateDeductionCode(new() { Id = 100 }), () => api.UpdateDeductionCode(new() { Id = 100 }));
        Assert.Equal(100, (await api.GetDeductionCode(100)).Id);
        await Succeeds(() => api.DeleteUnusedDeductionCodes(new() { Id = 100 }));
        Assert.Equal(new[] { 1, 2, 3 }, (await api.GetDeductionCodeList(1, 1)).Select(code => code.Id));
    }

    [Fact]
    public async Task FilteredListsAsTables()
    {
        var api = await Connect();
        var codes = await api.GetDeductionCodeFilteredList(1, "Id,Code", "Name=Pension");
        Assert.Equal(new[] { "Id", "Code" }, Columns(codes));
        Assert.Equal(new[] { "PEN" }, Column(codes, "Code"));
        var bios = await api.GetEmployeeBioFilteredList(1, "Surname", "");
        Assert.Equal(new[] { "Surname" }, Columns(bios));
        // The empty filters segment narrows nothing. Only the first two rows are checked because
        // EmployeeBios may already have added record 101, which carries no Surname.
        Assert.Equal(new[] { "Nkosi", "Botha" }, Column(bios, "Surname").Take(2));
        // Each Field=Value pair narrows the rows further, so both Surname and Name must match.
        var employees = await api.GetEmployeeFilteredList(1, "Surname,Name", "Surname=Naidoo,Name=Priya", false);
        Assert.Equal(new[] { "Naidoo" }, Column(employees, "Surname"));
        // The logicals route has no fields segment, so rows keep all their properties, here Id,
        // Surname and Name. Name=Pieter leaves the single row of Botha.
        var forLogicals = await api.GetEmployeeFilteredListForLogicals(1, "1,2", "Name=Pieter", true);
        Assert.Equal(new[] { "Id", "Surname", "Name" }, Columns(forLogicals));
        Assert.Equal(new[] { "Botha" }, Column(forLogicals, "Surname"));
    }

    [Fact]
    public async Task DeductionTypes()
    {
        Assert.Equal(new[] { 1, 2 }, (await (await Connect()).GetDeductionTypeList()).Select(type => type.Id));
    }

    [Fact]
    public async Task EaoReferenceValidation()
    {
        var api = await Connect();
        Assert.Equal(1, (await api.ValidateEaoCreditorReference("1")).Id);
        Assert.Equal(1, (await api.ValidateEaoMagistrateReference("1")).Id);
    }

    [Fact]
    public async Task EmployeeBios()
    {
        var api = await Connect();
        // HasMissingBios is keyed by {id}, so it answers EmployeeBio record 2.
        Assert.Equal(2, (await api.GetEmployerHasMissingBios(2)).Id);
        await Succeeds(() => api.CreateEmployeeBio(new() { Id = 101 }), () => api.UpdateEmployeeBio(new() { Id = 101 }));
        Assert.Equal(101, (await api.GetEmployeeBio(101)).Id);
        Assert.Equal(new[] { "AddMissingBio done for 1" }, await Succeeds(() => api.CreateMissingEmployeeBioRecords(new() { Id = 1 })));
    }

    [Fact]
    public async Task Employees()
    {
        var api = await Connect();
        // The list is checked before the Create, since record 101 stays in the shared Employee
        // area afterwards.
        Assert.Equal(new[] { 1, 2, 3 }, (await api.GetEmployeeList(1)).Select(employee => employee.Id));
        await Succeeds(() => api.CreateEmployee(new() { Id = 101 }), () => api.UpdateEmployee(new() { Id = 101 }));
        Assert.Equal(101, (await api.GetEmployee(101)).Id);
    }

    [Fact]
    public async Task EmployerInformation()
    {
        var api = await Connect();
        Assert.Equal(1, (await api.GetEmployerPublicInfo(1)).Id);
        Assert.Equal(2, (await api.GetEmployerPrivateInfo(2)).Id);
        Assert.Equal(new[] { 1, 2 }, (await api.GetEmployerListForUser(5)).Select(employer => employer.Id));
        // The acknowledgement repeats the route's spelling, ZeroComission.
        Assert.Equal(new[] { "ZeroComission done for 1" }, await Succeeds(() => api.UpdateEmployerZeroCommission(new() { Id = 1 })));
    }

    [Fact]
    public async Task LogicalEmployers()
    {
        var api = await Connect();
        // The Update replaces record 100 with a body holding the same Id, so the list still shows
        // it exactly once.
        await Succeeds(() => api.CreateLogicalEmployer(new() { Id = 100 }), () => api.UpdateLogicalEmployer(new() { Id = 100 }));
        Assert.Equal(new[] { 1, 2, 100 }, (await api.GetLogicalEmployerBaseList(1)).Select(employer => employer.Id));
        await Succeeds(() => api.DeleteLogicalEmployer(new() { Id = 100 }));
        // The user list reads the same EmployerLogical records as the base list, so it shows that
        // the Delete took effect.
        Assert.Equal(new[] { 1, 2 }, (await api.GetLogicalEmployerBaseListForUser(5, 1)).Select(employer => employer.Id));
    }

    [Fact]
    public async Task EmployerLogos()
    {
        var api = await Connect(await CoreApiStub.StartAsync(Loopback));
        Assert.Equal(2, (await api.GetEmployerLogo(2)).Id);
        await Succeeds(() => api.UpdateEmployerLogo(new() { Id = 2 }), () => api.DeleteEmployerLogo(new() { Id = 2 }));
        await Assert.ThrowsAsync<HttpRequestException>(() => api.GetEmployerLogo(2));
    }

    [Fact]
    public async Task PhysicalEmployers()
    {
        var api = await Connect();
        // A token given to the client goes out as a bearer header instead of any accessor header,
        // which the log line confirms.
        Assert.Equal(new[] { 1, 2 }, (await api.GetPhysicalEmployerBaseListForUser(5, 0, "token-5")).Select(employer => employer.Id));
        Assert.Contains("GET /EmployerPhysical/v3/GetUserList/5/0 Bearer token-5", Log.ToString());
        // Region=Coast keeps only the physical employer whose Region is Coast, Id 2.
        Assert.Equal(new[] { 2 }, (await api.GetPhysicalEmployerFilteredListForUser(5, "Region=Coast")).Select(employer => employer.Id));
        // Copy is only acknowledged, so it adds no second record 100.
        Assert.Equal(new[] { "EmployerPhysical record 100 created", "EmployerPhysical record 100 updated", "Copy done for 100" },
            await Succeeds(() => api.CreatePhysicalEmployer(new() { Id = 100 }), () => api.UpdatePhysicalEmployer(new() { Id = 100 }),
                () => api.CopyPhysicalEmployer(new() { Id = 100 })));
        Assert.Equal(new[] { 1, 2, 100 }, (await api.GetPhysicalEmployerBaseList(0)).Select(employer => employer.Id));
        await Succeeds(() => api.DeletePhysicalEmployer(new() { Id = 100 }));
        Assert.Equal(new[] { 1, 2 }, (await api.GetPhysicalEmployerBaseList(0)).Select(employer => employer.Id));
    }

    [Fact]
    public async Task PhysicalEmployerEaoSettings()
    {
        var api = await Connect();
        // Settings, levels and days all come from the EmployerPhysical area, so levels and days
        // answer the physical employers' Ids 1 and 2. This holds only while no other test has a
        // record of its own left there.
        Assert.Equal(2, (await api.GetPhysicalEmployerEaoSettings(2)).Id);
        Assert.Equal(new[] { 1, 2 }, (await api.GetPhysicalEmployerEaoLevels()).Select(level => level.Id));
        Assert.Equal(new[] { 1, 2 }, (await api.GetPhysicalEmployerEaoDays()).Select(day => day.Id));
    }

    [Fact]
    public async Task InactiveEmployers()
    {
        var api = await Connect();
        Assert.Equal(new[] { 1, 2 }, (await api.GetInactiveEmployerList()).Select(employer => employer.Id));
        // Deactivate and Reinstate are only acknowledged, so record 2 stays as it was.
        Assert.Equal(new[] { "Deactivate done for 2", "Reinstate done for 2" },
            await Succeeds(() => api.DeactivateEmployer(new() { Id = 2 }), () => api.ReinstateEmployer(new() { Id = 2 })));
    }

    [Fact]
    public async Task Languages()
    {
        var api = await Connect();
        Assert.Equal(2, (await api.GetLanguage(2)).Id);
        await Succeeds(() => api.CreateLanguage(new() { Id = 100 }), () => api.UpdateLanguage(new() { Id = 100 }));
        Assert.Equal(new[] { 1, 2, 100 }, (await api.GetLanguageList()).Select(language => language.Id));
        await Succeeds(() => api.DeleteLanguage(new() { Id = 100 }));
        Assert.Equal(new[] { 1, 2 }, (await api.GetLanguageList()).Select(language => language.Id));
    }

    [Fact]
    public async Task News()
    {
        var api = await Connect();
        // A fresh Guid can't match a seeded news item, so the Create adds a record that only this
        // test owns.
        var id = Guid.NewGuid();
        Assert.Equal(NewsItem, (await api.GetNewsItem(NewsItem)).Id);
        // CancelNewsItem is only acknowledged, so the item stays in GetAllNews until the Delete.
        Assert.Equal(new[] { $"News record {id} created", $"News record {id} updated", $"CancelNewsItem done for {id}" },
            await Succeeds(() => api.CreateNewsItem(new() { Id = id }), () => api.UpdateNewsItem(new() { Id = id }),
                () => api.CancelNewsItem(new() { Id = id })));
        Assert.Contains(id, (await api.GetAllNews()).Select(item => item.Id));
        await Succeeds(() => api.DeleteNewsItem(new() { Id = id }));
        // The current news comes from the same News records. It still holds the seeded item and no
        // longer the deleted one.
        var current = (await api.GetCurrentNews()).Select(item => item.Id).ToList();
        Assert.Contains(NewsItem, current);
        Assert.DoesNotContain(id, current);
    }

    [Fact]
    public async Task Notifications()
    {
        var api = await Connect();
        var id = Guid.NewGuid();
        Assert.Equal(Notification, (await api.GetNotification(Notification)).Id);
        // Skip(2) drops the Create and Update messages. MarkAllAsRead carries the user id 5 as its
        // request's Id.
        Assert.Equal(new[] { $"MarkAsRead done for {id}", "MarkAllAsRead done for 5" }, (await Succeeds(
            () => api.CreateNotification(new() { Id = id }), () => api.UpdateNotification(new() { Id = id }),
            () => api.MarkNotificationAsRead(new() { Id = id }), () => api.MarkUserNotificationsAsRead(new() { Id = 5 }))).Skip(2));
        Assert.Contains(id, (await api.GetAllNotifications()).Select(notification => notification.Id));
        await Succeeds(() => api.DeleteNotification(new() { Id = id }));
        // The user's list answers every Notification record, so the deleted one must be absent
        // from it.
        Assert.DoesNotContain(id, (await api.GetNotificationList(5)).Select(notification => notification.Id));
    }

    [Fact]
    public async Task PaymentTypes()
    {
        var api = await Connect();
        Assert.Equal(1, (await api.GetPaymentType(1)).Id);
        // Asked before the Create, since the scheme list reads the same PaymentType records and
        // would otherwise also hold 100.
        Assert.Equal(new[] { 1, 2 }, (await api.GetPaymentTypeSchemeList(1, 2)).Select(scheme => scheme.Id));
        // Only the last message is checked: LinkSchemes is acknowledged and changes no record.
        Assert.Equal("LinkSchemes done for 100", (await Succeeds(() => api.CreatePaymentType(new() { Id = 100 }),
            () => api.UpdatePaymentType(new() { Id = 100 }), () => api.LinkPaymentTypes(new() { Id = 100 }))).Last());
        Assert.Equal(new[] { 1, 2, 100 }, (await api.GetPaymentTypeList(1)).Select(type => type.Id));
        await Succeeds(() => api.DeletePaymentType(new() { Id = 100 }));
        Assert.Equal(new[] { 1, 2 }, (await api.GetPaymentTypeList(1)).Select(type => type.Id));
    }

    [Fact]
    public async Task Reconciliation()
    {
        var api = await Connect();
        Assert.Equal(new[] { 1, 2 }, (await api.GetReconciledList(638000000000000000)).Select(row => row.Id));
        Assert.Equal(new[] { 1, 2 }, (await api.GetEmployerUnReconciledList(1)).Select(row => row.Id));
        Assert.Equal(new[] { 1, 2 }, (await api.GetEmployerReconciledList(1)).Select(row => row.Id));
        Assert.Equal(new[] { 1, 2 }, (await api.GetEmployerReleasedList(1)).Select(row => row.Id));
        Assert.Equal(new[] { "Reconcile done for 1", "UnReconcile done for 1" },
            await Succeeds(() => api.Reconcile(new() { Id = 1 }), () => api.UnReconcile(new() { Id = 1 })));
    }

    [Fact]
    public async Task ThirdPartiesAndSchemes()
    {
        var api = await Connect();
        // All six lists read the Scheme area and ignore their ids, so each holds 1 and 2.
        var lists = new[] { await api.GetThirdPartyList(), await api.GetPhysicalEmployerThirdPartyList(1), await api.GetLogicalEmployerThirdPartyList(2),
            await api.GetSchemeList(1), await api.GetPhysicalEmployerSchemeList(1, 1), await api.GetLogicalEmployerSchemeList(1, 2) };
        Assert.All(lists, list => Assert.Equal(new[] { 1, 2 }, list.Select(scheme => scheme.Id)));
        Assert.Equal(2, (await api.GetSchemeSummary(2)).Id);
        Assert.Equal(new[] { 1, 2 }, (await api.GetEmployerSchemePayrollDateList(1, 2)).Select(date => date.Id));
    }

    [Fact]
    public async Task SecondAuthorisation()
    {
        var api = await Connect();
        Assert.Equal(new[] { 1, 2 }, (await api.GetSecondAuthList(1)).Select(entry => entry.Id));
        // Confirm and Retract are acknowledged without touching the SecondAuth records.
        Assert.Equal(new[] { "Confirm done for 1", "Retract done for 2" },
            await Succeeds(() => api.ConfirmSecondAuth(new() { Id = 1 }), () => api.RetractSecondAuth(new() { Id = 2 })));
    }

    [Fact]
    public async Task Titles()
    {
        var api = await Connect();
        Assert.Equal(2, (await api.GetTitle(2)).Id);
        await Succeeds(() => api.CreateTitle(new() { Id = 100 }), () => api.UpdateTitle(new() { Id = 100 }));
        Assert.Equal(new[] { 1, 2, 100 }, (await api.GetTitleList()).Select(title => title.Id));
        // The Delete must run last, because the final list check expects only the seeded 1 and 2.
        await Succeeds(() => api.DeleteTitle(new() { Id = 100 }));
        Assert.Equal(new[] { 1, 2 }, (await api.GetTitleList()).Select(title => title.Id));
    }

    [Fact]
    public async Task TransactionTypes()
    {
        Assert.Equal(new[] { 1, 2 }, (await (await Connect()).GetTransactionTypeList()).Select(type => type.Id));
    }

    [Fact]
    public async Task FilterFields()
    {
        var api = await Connect();
        // Both routes read the UserFilter area; neither the area name nor the field list narrows
        // the answer.
        Assert.Equal(new[] { 1, 2 }, (await api.GetFilterFields("Employee")).Select(field => field.Id));
        Assert.Equal(new[] { 1, 2 }, (await api.GetVisibleFields("Surname,Name")).Select(field => field.Id));
    }

    [Fact]
    public async Task UnknownIdsAreRefused()
    {
        var api = await Connect();
        // A GET for an Id the area lacks receives a 404, which the client throws as
        // HttpRequestException. This holds for int and Guid keys alike.
        await Assert.ThrowsAsync<HttpRequestException>(() => api.GetAddress(99));
        await Assert.ThrowsAsync<HttpRequestException>(() => api.GetNotification(Guid.NewGuid()));
        var results = new[] { await api.UpdateTitle(new() { Id = 99 }), await api.DeleteBankAccount(new() { Id = 99 }) };
        Assert.Equal(new[] { "Title holds no record 99", "BankAccount holds no record 99" }, results.Select(result => result.Message));
        Assert.All(results, result => Assert.False(result.Success));
    }
}
