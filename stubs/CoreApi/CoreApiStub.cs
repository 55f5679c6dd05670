/*
 * Stand-in for the back-office service ("CoreApi") that the library calls; the real service, with
 * its own data and rules, can't be had here. It serves exactly the routes the library builds and
 * answers 404 to anything else. Records are kept in memory per area (the route's first segment),
 * seeded from data.json. A GET keyed by {id} answers the area's record with that Id; any other GET
 * answers the area's records, narrowed by a {filters} segment (Field=Value pairs separated by
 * commas) and cut to the columns a {fields} segment names. A POST is a command: Create adds the
 * body, Update replaces the record with the body's Id, a Delete... action removes it, and any other
 * command is acknowledged. Each request is written to the console as one line.
 */
using System.Text.Json.Nodes;

namespace CoreApi;

public static class CoreApiStub
{
    private static readonly string[] GetRoutes =
    {
        "Address/v3/Get/{id}",
        "Contact/v3/Get/{id}",
        "BankAccount/v3/Get/{id}",
        "Cashbook/v3/GetPayrollDateList/{physicalEmployerId}/{logicalEmployerIds}/{includeDataTypes}/{includeHistory}",
        "Cashbook/v3/GetPayrollMonthList/{physicalEmployerId}/{logicalEmployerIds}/{includeDataTypes}/{includeHistory}",
        "Cashbook/v3/GetSchemePayrollDateList/{schemeId}/{includeCurrent}/{includeHistory}",
        "Cashbook/v3/GetSchemePayrollMonthList/{schemeId}/{includeCurrent}/{includeHistory}",
        "Cashbook/v3/GetDataDeleteSummary/{physicalEmployerId}/{logicalEmployerIds}/{payrollDate}/{canDelete}",
        "Cashbook/v3/GetDataArchiveSummary/{physicalEmployerId}/{logicalEmployerIds}/{payrollDate}",
        "Cashbook/v3/GetBulkDataArchiveSummary/{physicalEmployerId}/{logicalEmployerIds}",
        "City/v3/GetList/{provinceId}",
        "ControlBankAccount/v3/GetList", "ControlBankAccount/v3/Get/{id}",
        "Country/v3/GetList",
        "Dashboard/v3/GetSummary/{physicalEmployerId}/{payrollMonth}",
        "Dashboard/v3/GetPhysicalDetail/{physicalEmployerId}/{employerName}/{payrollMonth}/{deductionTypeId}",
        "Dashboard/v3/GetLogicalDetail/{physicalEmployerId}/{payrollMonth}/{deductionTypeId}",
        "DeductionCode/v3/GetList/{employerId}/{deductionTypeId}",
        "DeductionCode/v3/GetFilteredList/{employerId}/{fields}/{filters}",
        "DeductionCode/v3/Get/{id}", "DeductionCode/v3/GetDeductionsForEmployee/{employeeId}",
        "DeductionType/v3/GetList",
        "EaoCreditor/v3/ValidateReference/{id}",
        "EaoMagistrate/v3/ValidateReference/{id}",
        "EmployeeBio/v3/GetFilteredList/{logicalEmployerId}/{fields}/{filters}",
        "EmployeeBio/v3/HasMissingBios/{id}", "EmployeeBio/v3/Get/{id}",
        "Employee/v3/GetList/{logicalEmployerId}",
        "Employee/v3/GetFilteredList/{logicalEmployerId}/{fields}/{filters}/{includeDischarges}",
        "Employee/v3/GetLogicalsFilteredList/{physicalEmployerId}/{logicalEmployerIds}/{filters}/{includeDischarges}",
        "Employee/v3/Get/{id}",
        "Employer/v3/GetPublic/{id}", "Employer/v3/GetPrivate/{id}",
        "Employer/v3/GetUserList/{userId}",
        "EmployerLogical/v3/GetBaseList/{physicalId}",
        "EmployerLogical/v3/GetUserList/{userId}/{physicalId}",
        "EmployerLogo/v3/Get/{id}",
        "EmployerPhysical/v3/GetBaseList/{includeDataTypes}",
        "EmployerPhysical/v3/GetUserList/{userId}/{includeDataTypes}",
        "EmployerPhysical/v3/GetFilteredList/{userId}/{filters}",
        "EmployerPhysical/v3/GetEaoSettings/{id}", "EmployerPhysical/v3/GetEaoLevels",
        "EmployerPhysical/v3/GetEaoDays", "EmployerPhysical/v3/GetInactiveList",
        "Language/v3/GetList", "Language/v3/Get/{id}",
        "News/v3/GetAll", "News/v3/GetCurrent", "News/v3/Get/{id}",
        "Notification/v3/GetAll", "Notification/v3/GetList/{userId}", "Notification/v3/Get/{id}",
        "PaymentType/v3/GetList/{employerId}", "PaymentType/v3/Get/{id}",
        "PaymentType/v3/GetSchemeList/{employerId}/{paymentTypeId}",
        "Province/v3/GetList/{countryId}",
        "Reconcile/v3/GetReconciledList/{paymentDateTicks}",
        "Reconcile/v3/GetEmployerUnReconciledList/{employerId}",
        "Reconcile/v3/GetEmployerReconciledList/{employerId}",
        "Reconcile/v3/GetReleasedList/{employerId}",
        "Scheme/v3/GetThirdPartyList",
        "Scheme/v3/GetPhysicalEmployerThirdPartyList/{physicalEmployerId}",
        "Scheme/v3/GetLogicalEmployerThirdPartyList/{logicalEmployerId}",
        "Scheme/v3/GetSchemeList/{thirdPartyId}",
        "Scheme/v3/GetPhysicalEmployerSchemeList/{thirdPartyId}/{physicalEmployerId}",
        "Scheme/v3/GetLogicalEmployerSchemeList/{thirdPartyId}/{logicalEmployerId}",
        "Scheme/v3/GetSummary/{id}",
        "Scheme/v3/GetEmployerSchemePayrollDates/{employerId}/{schemeId}",
        "SecondAuth/v3/GetList/{employerId}",
        "Title/v3/GetList", "Title/v3/Get/{id}",
        "TransactionType/v3/GetList",
        "UserFilter/v3/GetFilterFields/{area}", "UserFilter/v3/GetVisibleFields/{fieldList}",
    };

    private static readonly string[] PostRoutes =
    {
        "BankAccount/v3/Create", "BankAccount/v3/Update", "BankAccount/v3/Delete",
        "Cashbook/v3/DeleteEaoData", "Cashbook/v3/DeleteThirdPartyData",
        "Cashbook/v3/DeleteNettPayData", "Cashbook/v3/DeleteDebitOrderData",
        "Cashbook/v3/DeleteEarningsData", "Cashbook/v3/ArchiveEaoData", "Cashbook/v3/ArchiveTpData",
        "Cashbook/v3/ArchiveNpData", "Cashbook/v3/ArchiveEarningsData",
        "Cashbook/v3/ArchivePayslipDeductionsData", "Cashbook/v3/BulkArchiveData",
        "DeductionCode/v3/Create", "DeductionCode/v3/Update", "DeductionCode/v3/DeleteUnused",
        "EmployeeBio/v3/Create", "EmployeeBio/v3/AddMissingBio/0", "EmployeeBio/v3/AddMissingBio/0", "EmployeeBio/v3/Update",
        "Employee/v3/Create", "Employee/v3/Update",
        "Employer/v3/ZeroComission",
        "EmployerLogical/v3/Create", "EmployerLogical/v3/Update", "EmployerLogical/v3/Delete",
        "EmployerLogo/v3/Update", "EmployerLogo/v3/Delete",
        "EmployerPhysical/v3/Create", "EmployerPhysical/v3/Update", "EmployerPhysical/v3/Delete",
        "EmployerPhysical/v3/Copy", "EmployerPhysical/v3/Deactivate",
        "EmployerPhysical/v3/Reinstate",
        "Language/v3/Create", "Language/v3/Update", "Language/v3/Delete",
        "News/v3/Create", "News/v3/Update", "News/v3/Delete", "News/v3/CancelNewsItem",
        "Notification/v3/Create", "Notification/v3/Update", "Notification/v3/Delete",
        "Notification/v3/MarkAsRead", "Notification/v3/MarkAllAsRead",
        "PaymentType/v3/Create", "PaymentType/v3/Update", "PaymentType/v3/Delete",
        "PaymentType/v3/LinkSchemes",
        "Reconcile/v3/Reconcile", "Reconcile/v3/UnReconcile",
        "SecondAuth/v3/Confirm", "SecondAuth/v3/Retract",
        "Title/v3/Create", "Title/v3/Update", "Title/v3/Delete",
    };

    /// <summary>
    /// Builds and starts the stand-in on the given URL (port 0 picks a free one) with fresh data,
    /// and hands back the address it listens on.
    /// </summary>
    public static async Task<string> StartAsync(string url)
    {
        var builder = WebApplication.CreateBuilder();
        builder.Logging.ClearProviders();
        var app = builder.Build();
        var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))!.AsObject();
        app.Map("/{**path}", (Delegate)((HttpContext context) => HandleAsync(context, data)));
        app.Urls.Add(url);
        await app.StartAsync();
        return app.Urls.First();
    }

    private static async Task<IResult> HandleAsync(HttpContext context, JsonObject data)
    {
        var request = context.Request;
        Console.WriteLine($"{request.Method} {request.Path} {request.Headers.Authorization}".TrimEnd());
        var segments = request.Path.Value!.TrimStart('/').Split('/');
        var routes = request.Method == "GET" ? GetRoutes : request.Method == "POST" ? PostRoutes : [];
        var route = routes.Select(r => r.Split('/')).FirstOrDefault(r => r.Length == segments.Length
            && r.Zip(segments).All(pair => pair.First.StartsWith('{') || pair.First == pair.Second));
        if (route == null)
            return Results.NotFound();
        string Segment(string name) => Array.IndexOf(route, name) is var index and >= 0 ? segments[index] : null;
        var body = request.Method == "POST" ? (await JsonNode.ParseAsync(request.Body))!.AsObject() : null;
        var area = segments[0];
        lock (data)
        {
            if (data[area] is not JsonArray records)
                data[area] = records = new JsonArray();
            if (body != null)
                return Command(records, area, segments[2], body);
            var id = Segment("{id}");
            if (id != null)
                return records.FirstOrDefault(r => r!["Id"]?.ToString() == id) is { } record ? Json(record) : Results.NotFound();
            IEnumerable<JsonNode> rows = records!;
            foreach (var filter in Segment("{filters}")?.Split(',', StringSplitOptions.RemoveEmptyEntries) ?? [])
            {
                var pair = filter.Split('=', 2);
                rows = rows.Where(r => r[pair[0]]?.ToString() == pair.ElementAtOrDefault(1));
            }
            if (Segment("{fields}") is { } fields)
                rows = rows.Select(r => new JsonObject(r.AsObject().Where(p => fields.Split(',').Contains(p.Key))
                    .Select(p => KeyValuePair.Create(p.Key, p.Value?.DeepClone()))));
            return Json(new JsonArray(rows.Select(r => r.DeepClone()).ToArray()));
        }
    }

    private static IResult Command(JsonArray records, string area, string action, JsonObject body)
    {
        var id = body["Id"]?.ToString();
        var index = records.Select(r => r!["Id"]?.ToString()).ToList().IndexOf(id);
        if (action == "Create")
        {
            records.Add(body);
            return CommandResult(true, $"{area} record {id} created");
        }
        if (action != "Update" && !action.StartsWith("Delete"))
            return CommandResult(true, $"{action} done for {id}");
        if (index < 0)
            return CommandResult(false, $"{area} holds no record {id}");
        if (action == "Update")
            records[index] = body;
        else
            records.RemoveAt(index);
        return CommandResult(true, $"{area} record {id} {(action == "Update" ? "updated" : "deleted")}");
    }

    private static IResult CommandResult(bool success, string message) =>
        Json(new JsonObject { ["Success"] = success, ["Message"] = message });

    private static IResult Json(JsonNode node) => Results.Text(node.ToJsonString(), "application/json");
}
