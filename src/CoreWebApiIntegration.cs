/*
 * Gives the rest of the program typed, awaitable access to the back-office service. Each public
 * method builds a relative route of the form Area/v3/Action, appends any ids, flags or text as
 * path segments, turns it into a request URI through the inherited CreateRequestUri, and passes it
 * to the inherited GetAsync or PostAsync. Reads go through GetAsync and return the response as the
 * declared result type. Every create, update, delete, archive, link, confirm or mark action goes
 * through PostAsync with the request object as its body and yields an ICommandResult. No state is
 * kept between calls apart from what the base class holds from construction, so the methods have
 * no required order. Nothing here checks arguments, retries or catches exceptions, so whatever the
 * base calls throw reaches the caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Integrate.Core.WebApi.DTO.Contact.Results;
using Profile.Core.ApiIntegration;
using Profile.Core.ApiIntegration.Configuration;
using Profile.Core.Domain.Commands;
using Microsoft.AspNetCore.Http;
using Integrate.Core.WebApi.DTO.BankAccount.Results;
using Integrate.Core.WebApi.DTO.BankAccount.Requests;
using Integrate.Core.WebApi.DTO.Cashbook.Results;
using Integrate.Core.WebApi.DTO.Cashbook.Requests;
using Integrate.Core.WebApi.DTO.StaticData.Results;
using Integrate.Core.WebApi.DTO.ControlBankAccount.Results;
using Integrate.Core.WebApi.DTO.Dashboard.Results;
using Integrate.Core.WebApi.DTO.Employer.Results;
using Integrate.Core.WebApi.DTO.Employer.Requests;
using Integrate.Core.WebApi.DTO.DeductionType.Results;
using Integrate.Core.WebApi.DTO.Eao.Results;
using Integrate.Core.WebApi.DTO.Employee.Results;
using Integrate.Core.WebApi.DTO.Employee.Requests;
using Integrate.Core.WebApi.DTO.Support.Results;
using Integrate.Core.WebApi.DTO.Support.Requests;
using Integrate.Core.WebApi.DTO.PaymentType.Results;
using Integrate.Core.WebApi.DTO.PaymentType.Requests;
using Integrate.Core.WebApi.DTO.Scheme.Results;
using Integrate.Core.WebApi.DTO.SecondAuth.Results;
using Integrate.Core.WebApi.DTO.SecondAuth.Requests;
using Integrate.Core.WebApi.DTO.StaticData.Requests;
using Integrate.Portal.Filters;
using System.Data;

namespace Integrate.Core.WebApi.Integration
{
    /// <summary>
    /// Implements ICoreWebApiIntegration entirely by delegating to ApiIntegration. Every member
    /// maps one method to one route, so adding an endpoint means choosing either GetAsync with a
    /// result type or PostAsync with a request object. The route text must match the service
    /// exactly, including casing, because it is written out by hand and never derived from the
    /// method name.
    /// </summary>
    public class CoreWebApiIntegration : ApiIntegration, ICoreWebApiIntegration 
    {
        /// <summary>
        /// Passes the fixed name "CoreApi" and the configuration to the base class. This overload
        /// gives the base no IHttpContextAccessor; only the second constructor supplies one.
        /// </summary>
        public CoreWebApiIntegration(IApiIntegrationConfiguration configuration) : base("CoreApi", configuration) { }
        /// <summary>
        /// Same name and configuration as the first constructor, plus the accessor for the current
        /// ASP.NET Core request. This class never reads the accessor itself; it only forwards it to
        /// the base class.
        /// </summary>
        public CoreWebApiIntegration(IApiIntegrationConfiguration configuration, IHttpContextAccessor httpContextAccessor) : base("CoreApi", configuration, httpContextAccessor) { }

        #region Address

        /// <summary>
        /// The id is formatted into the last path segment, so GetAddress(42) requests
        /// Address/v3/Get/42. Whatever GetAsync produces is returned as is, with no null or status
        /// check in this method.
        /// </summary>
        public async Task<AddressResult> GetAddress(int id)
        {
            var uri = CreateRequestUri($"Address/v3/Get/{id}");
            return await GetAsync<AddressResult>(uri);
        }

        #endregion

        #region Contact

        /// <summary>
        /// Same single-id read pattern as GetAddress, against the Contact area and its own result
        /// type.
        /// </summary>
        public async Task<ContactResult> GetContact(int id)
        {
            var uri = CreateRequestUri($"Contact/v3/Get/{id}");
            return await GetAsync<ContactResult>(uri);
        }

        #endregion

        #region BankAccount

        /// <summary>
        /// Reads one bank account by id as the last segment, e.g. 15 gives BankAccount/v3/Get/15.
        /// </summary>
        public async Task<BankAccountResult> GetBankAccount(int id)
        {
            var uri = CreateRequestUri($"BankAccount/v3/Get/{id}");
            return await GetAsync<BankAccountResult>(uri);
        }

        /// <summary>
        /// Writes never put an id in the path. The whole request object travels as the PostAsync
        /// body, so the route stays fixed and the service takes any identifiers from the dto.
        /// </summary>
        public async Task<ICommandResult> CreateBankAccount(CreateBankAccountRequest dto)
        {
            var uri = CreateRequestUri($"BankAccount/v3/Create");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// Update uses the same fixed-route, body-only shape as create. Only the route action and
        /// the request type differ.
        /// </summary>
        public async Task<ICommandResult> UpdateBankAccount(UpdateBankAccountRequest dto)
        {
            var uri = CreateRequestUri($"BankAccount/v3/Update");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// Deletion is a POST, not an HTTP DELETE, so the same PostAsync body handling and
        /// ICommandResult apply as for create and update.
        /// </summary>
        public async Task<ICommandResult> DeleteBankAccount(DeleteBankAccountRequest dto)
        {
            var uri = CreateRequestUri($"BankAccount/v3/Delete");
            return await PostAsync(uri, dto);
        }
        #endregion

        #region Cashbook

        /// <summary>
        /// Four values become four path segments in this fixed order. C# formats a bool as True or
        /// False, so (12, "3,4", 1, true) yields Cashbook/v3/GetPayrollDateList/12/3,4/1/True. The
        /// ids string is inserted exactly as given, so the caller must already use the separator
        /// the service parses. A null or empty string interpolates as nothing and leaves two
        /// slashes with an empty segment between them.
        /// </summary>
        public async Task<List<PayrollDateListResult>> GetPayrollDateList(
            int physicalEmployerId,
            string logicalEmployerIds,
            int includeDataTypes,
            bool includeHistory
        )
        {
            // Once the string is built, a '/' inside logicalEmployerIds can't be told apart from a
            // segment boundary. Such a value would push includeDataTypes and includeHistory into
            // the wrong positions.
            var uri = CreateRequestUri($"Cashbook/v3/GetPayrollDateList/{physicalEmployerId}/{logicalEmployerIds}/{includeDataTypes}/{includeHistory}");
            return await GetAsync<List<PayrollDateListResult>>(uri);
        }

        /// <summary>
        /// Takes the same arguments and returns the same PayrollDateListResult list as
        /// GetPayrollDateList. Only the route action differs, so the two calls are interchangeable
        /// at compile time and easy to swap by mistake.
        /// </summary>
        public async Task<List<PayrollDateListResult>> GetPayrollMonthList(
            int physicalEmployerId,
            string logicalEmployerIds,
            int includeDataTypes,
            bool includeHistory
        )
        {
            var uri = CreateRequestUri($"Cashbook/v3/GetPayrollMonthList/{physicalEmployerId}/{logicalEmployerIds}/{includeDataTypes}/{includeHistory}");
            return await GetAsync<List<PayrollDateListResult>>(uri);
        }

        /// <summary>
        /// Scheme-scoped variant with one int and two bools, e.g. (7, false, true) gives
        /// Cashbook/v3/GetSchemePayrollDateList/7/False/True.
        /// </summary>
        public async Task<List<PayrollDateListResult>> GetSchemePayrollDateList(
            int schemeId,
            bool includeCurrent,
            bool includeHistory
        )
        {
            var uri = CreateRequestUri($"Cashbook/v3/GetSchemePayrollDateList/{schemeId}/{includeCurrent}/{includeHistory}");
            return await GetAsync<List<PayrollDateListResult>>(uri);
        }

        /// <summary>
        /// Month counterpart of GetSchemePayrollDateList, with the same three segments in the same
        /// order and the same result type.
        /// </summary>
        public async Task<List<PayrollDateListResult>> GetSchemePayrollMonthList(
            int schemeId,
            bool includeCurrent,
            bool includeHistory
        )
        {
            var uri = CreateRequestUri($"Cashbook/v3/GetSchemePayrollMonthList/{schemeId}/{includeCurrent}/{includeHistory}");
            return await GetAsync<List<PayrollDateListResult>>(uri);
        }

        /// <summary>
        /// payrollDate is sent as raw text in the path. No formatting is applied here, so the
        /// caller must pass it already in the form the service expects, and it must not contain
        /// '/'. canDelete is appended last as True or False.
        /// </summary>
        public async Task<List<DataDeleteSummaryListResult>> GetDataDeleteSummary(int physicalEmployerId, string logicalEmployerIds, string payrollDate, bool canDelete)
        {
            var uri = CreateRequestUri($"Cashbook/v3/GetDataDeleteSummary/{physicalEmployerId}/{logicalEmployerIds}/{payrollDate}/{canDelete}");
            return await GetAsync<List<DataDeleteSummaryListResult>>(uri);
        }

        /// <summary>
        /// This method and the four Delete...Data methods after it share one shape: a fixed
        /// Cashbook route per kind of data and the dto as the POST body. Each kind is a separate
        /// request, so deleting several kinds means several calls, each with its own
        /// ICommandResult.
        /// </summary>
        public async Task<ICommandResult> DeleteEaoData(DeleteEaoDataRequest dto)
        {
            var uri = CreateRequestUri($"Cashbook/v3/DeleteEaoData");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> DeleteThirdPartyData(DeleteThirdPartyDataRequest dto)
        {
            var uri = CreateRequestUri($"Cashbook/v3/DeleteThirdPartyData");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> DeleteNettPayData(DeleteNettPayDataRequest dto)
        {
            var uri = CreateRequestUri($"Cashbook/v3/DeleteNettPayData");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> DeleteDebitOrderData(DeleteDebitOrderDataRequest dto)
        {
            var uri = CreateRequestUri($"Cashbook/v3/DeleteDebitOrderData");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> DeleteEarningsData(DeleteEarningsDataRequest dto)
        {
            var uri = CreateRequestUri($"Cashbook/v3/DeleteEarningsData");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// Takes the same employer and payroll-date segments as GetDataDeleteSummary, without the
        /// trailing flag, and returns its own summary type.
        /// </summary>
        public async Task<List<DataArchiveSummaryResult>> GetDataArchiveSummary(int physicalEmployerId, string logicalEmployerIds, string payrollDate)
        {
            var uri = CreateRequestUri($"Cashbook/v3/GetDataArchiveSummary/{physicalEmployerId}/{logicalEmployerIds}/{payrollDate}");
            return await GetAsync<List<DataArchiveSummaryResult>>(uri);
        }

        /// <summary>
        /// The archive methods mirror the delete methods: a fixed route per data kind and the
        /// request object as body.
        /// </summary>
        public async Task<ICommandResult> ArchiveEaoData(ArchiveEaoDataRequest dto)
        {
            var uri = CreateRequestUri($"Cashbook/v3/ArchiveEaoData");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// The route action is ArchiveTpData rather than the method name. Searching the routes for
        /// ThirdParty will not find this call.
        /// </summary>
        public async Task<ICommandResult> ArchiveThirdPartyData(ArchiveThirdPartyDataRequest dto)
        {
            var uri = CreateRequestUri($"Cashbook/v3/ArchiveTpData");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// The route action is ArchiveNpData, abbreviated in the same way as ArchiveTpData.
        /// </summary>
        public async Task<ICommandResult> ArchiveNettPayData(ArchiveNettPayDataRequest dto)
        {
            var uri = CreateRequestUri($"Cashbook/v3/ArchiveNpData");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> ArchiveEarningsData(ArchiveEarningsDataRequest dto)
        {
            var uri = CreateRequestUri($"Cashbook/v3/ArchiveEarningsData");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// Payslip deductions have their own request type and route in the Cashbook area.
        /// </summary>
        public async Task<ICommandResult> ArchivePayslipDeductionsData(ArchivePayslipDeductionsRequest dto)
        {
            var uri = CreateRequestUri($"Cashbook/v3/ArchivePayslipDeductionsData");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// The bulk summary is scoped by employer only and has no payroll-date segment. The route
        /// action, GetBulkDataArchiveSummary, is longer than the method name.
        /// </summary>
        public async Task<List<BulkDataArchiveSummaryResult>> GetBulkArchiveSummary(int physicalEmployerId, string logicalEmployerIds)
        {
            var uri = CreateRequestUri($"Cashbook/v3/GetBulkDataArchiveSummary/{physicalEmployerId}/{logicalEmployerIds}");
            return await GetAsync<List<BulkDataArchiveSummaryResult>>(uri);
        }

        /// <summary>
        /// Posts one request for a bulk archive. The shape of that request is defined by
        /// BulkArchiveDataRequest, not here.
        /// </summary>
        public async Task<ICommandResult> BulkArchiveData(BulkArchiveDataRequest dto)
        {
            var uri = CreateRequestUri($"Cashbook/v3/BulkArchiveData");
            return await PostAsync(uri, dto);
        }
        #endregion



        #region City

        /// <summary>
        /// provinceId is the only segment. Together with GetCountryList and
        /// GetProvinceList(countryId), the ids form a chain of lookups from country to province to
        /// city.
        /// </summary>
        public async Task<List<CityListResult>> GetCityList(int provinceId)
        {
            var uri = CreateRequestUri($"City/v3/GetList/{provinceId}");
            return await GetAsync<List<CityListResult>>(uri);
        }

        #endregion        

        #region ControlBankAccount

        /// <summary>
        /// Takes no arguments, so every caller gets the same list from the same route.
        /// </summary>
        public async Task<List<ControlBankAccountListResult>> GetControlBankAccountList()
        {
            var uri = CreateRequestUri($"ControlBankAccount/v3/GetList");
            return await GetAsync<List<ControlBankAccountListResult>>(uri);
        }

        /// <summary>
        /// Single control bank account by id as the last segment.
        /// </summary>
        public async Task<ControlBankAccountResult> GetControlBankAccount(int id)
        {
            var uri = CreateRequestUri($"ControlBankAccount/v3/Get/{id}");
            return await GetAsync<ControlBankAccountResult>(uri);
        }
        #endregion

        #region Country

        /// <summary>
        /// Country lookup with no arguments; the countryId values it returns feed GetProvinceList.
        /// </summary>
        public async Task<List<CountryListResult>> GetCountryList()
        {
            var uri = CreateRequestUri($"Country/v3/GetList");
            return await GetAsync<List<CountryListResult>>(uri);
        }
        #endregion

        #region Dashboard
        /// <summary>
        /// payrollMonth is inserted as raw text after the employer id. Its format is whatever the
        /// caller passes, and a '/' in it would split it into two segments.
        /// </summary>
        public async Task<List<DashboardSummaryResult>> GetDashboardSummary(
            int physicalEmployerId, 
            string payrollMonth)
        {
            var uri = CreateRequestUri($"Dashboard/v3/GetSummary/{physicalEmployerId}/{payrollMonth}");
            return await GetAsync<List<DashboardSummaryResult>>(uri);
        }


        /// <summary>
        /// employerName is free text placed straight into the path. A name containing '/' would
        /// split into extra segments and move payrollMonth and deductionTypeId out of position. A
        /// null name leaves an empty segment.
        /// </summary>
        public async Task<List<DashboardDetailResult>> GetDashboardPhysicalDetail(
            int physicalEmployerId, 
            string employerName,
            string payrollMonth, 
            int deductionTypeId)
        {
            var uri = CreateRequestUri($"Dashboard/v3/GetPhysicalDetail/{physicalEmployerId}/{employerName}/{payrollMonth}/{deductionTypeId}");
            return await GetAsync<List<DashboardDetailResult>>(uri);
        }


        /// <summary>
        /// Unlike the physical variant, this one takes no employer name, so its route has three
        /// segments instead of four.
        /// </summary>
        public async Task<List<DashboardDetailResult>> GetDashboardLogicalDetail(              
            int physicalEmployerId,
            string payrollMonth, 
            int deductionTypeId)
        {
            var uri = CreateRequestUri($"Dashboard/v3/GetLogicalDetail/{physicalEmployerId}/{payrollMonth}/{deductionTypeId}");
            return await GetAsync<List<DashboardDetailResult>>(uri);
        }

        #endregion

        #region DeductionCode

        /// <summary>
        /// Two ints in employer, then deduction-type order. Both are int, so swapping them still
        /// compiles.
        /// </summary>
        public async Task<List<DeductionCodeListResult>> GetDeductionCodeList(int employerId, int deductionTypeId)
        {
            var uri = CreateRequestUri($"DeductionCode/v3/GetList/{employerId}/{deductionTypeId}");
            return await GetAsync<List<DeductionCodeListResult>>(uri);
        }

        /// <summary>
        /// GetAsync&lt;DataTable&gt; fills a DataTable instead of a typed list. The columns come
        /// from the response, which depends on the fields argument, so callers must read them by
        /// column name. fields and filters are both raw path segments and must not contain '/'.
        /// </summary>
        public async Task<DataTable> GetDeductionCodeFilteredList(int employerId, string fields, string filters)
        {
            var uri = CreateRequestUri($"DeductionCode/v3/GetFilteredList/{employerId}/{fields}/{filters}");
            return await GetAsync<DataTable>(uri);
        }

        /// <summary>
        /// Single deduction code by id.
        /// </summary>
        public async Task<DeductionCodeResult> GetDeductionCode(int id)
        {
            var uri = CreateRequestUri($"DeductionCode/v3/Get/{id}");
            return await GetAsync<DeductionCodeResult>(uri);
        }

        /// <summary>
        /// Create and update post their requests to fixed DeductionCode routes.
        /// </summary>
        public async Task<ICommandResult> CreateDeductionCode(CreateDeductionCodeRequest dto)
        {
            var uri = CreateRequestUri($"DeductionCode/v3/Create");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> UpdateDeductionCode(UpdateDeductionCodeRequest dto)
        {
            var uri = CreateRequestUri($"DeductionCode/v3/Update");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// Posts to the DeleteUnused route. Which codes count as unused is decided by the service,
        /// not by this code.
        /// </summary>
        public async Task<ICommandResult> DeleteUnusedDeductionCodes(DeleteUnusedDeductionCodesRequest dto)
        {
            var uri = CreateRequestUri($"DeductionCode/v3/DeleteUnused");
            return await PostAsync(uri, dto);
        }

        public async Task<List<DeductionCodeForEmployeeResult>> GetDeductionsForEmployee(int employeeId)
        {
            var uri = CreateRequestUri($"DeductionCode/v3/GetDeductionsForEmployee/{employeeId}");
            return await GetAsync<List<DeductionCodeForEmployeeResult>>(uri);
        }
        #endregion

        #region DeductionType        

        /// <summary>
        /// The deduction type list takes no arguments. Its ids are the deductionTypeId values
        /// passed to the dashboard and deduction-code methods.
        /// </summary>
        public async Task<List<DeductionTypeListResult>> GetDeductionTypeList()
        {
            var uri = CreateRequestUri($"DeductionType/v3/GetList");
            return await GetAsync<List<DeductionTypeListResult>>(uri);
        }

        #endregion
       
        #region Eao

        /// <summary>
        /// The route is built with + instead of interpolation. A null reference concatenates as an
        /// empty string, giving EaoCreditor/v3/ValidateReference/ with a trailing slash and no
        /// value.
        /// </summary>
        public async Task<EaoCreditorReferenceValidationResult> ValidateEaoCreditorReference(string reference)
        {
            var uri = CreateRequestUri("EaoCreditor/v3/ValidateReference/" + reference);
            return await GetAsync<EaoCreditorReferenceValidationResult>(uri);
        }

        /// <summary>
        /// Same validation pattern as the creditor check, but against the EaoMagistrate area with
        /// its own result type.
        /// </summary>
        public async Task<EaoMagistrateReferenceValidationResult> ValidateEaoMagistrateReference(string reference)
        {
            var uri = CreateRequestUri("EaoMagistrate/v3/ValidateReference/" + reference);
            return await GetAsync<EaoMagistrateReferenceValidationResult>(uri);
        }

        #endregion        

        #region EmployeeBio
        /// <summary>
        /// DataTable result as in GetDeductionCodeFilteredList, scoped to one logical employer.
        /// Column names again follow the fields argument.
        /// </summary>
        public async Task<DataTable> GetEmployeeBioFilteredList(int logicalEmployerId, string fields, string filters)
        {
            var uri = CreateRequestUri($"EmployeeBio/v3/GetFilteredList/{logicalEmployerId}/{fields}/{filters}");
            return await GetAsync<DataTable>(uri);
        }

        /// <summary>
        /// Asks whether an employer has missing bios and returns the service's MissingBioResult as
        /// is.
        /// </summary>
        public async Task<MissingBioResult> GetEmployerHasMissingBios(int employerId)
        {
            var uri = CreateRequestUri($"EmployeeBio/v3/HasMissingBios/{employerId}");
            return await GetAsync<MissingBioResult>(uri);
        }

        /// <summary>
        /// Creates one bio record from the request body.
        /// </summary>
        public async Task<ICommandResult> CreateEmployeeBio(CreateEmployeeBioRequest dto)
        {
            var uri = CreateRequestUri($"EmployeeBio/v3/Create");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// The route ends with a fixed 0 segment that is never taken from the dto. All request data
        /// travels only in the body.
        /// </summary>
        public async Task<ICommandResult> CreateMissingEmployeeBioRecords(CreateMissingBioRecordsRequest dto)
        {
            var uri = CreateRequestUri($"EmployeeBio/v3/AddMissingBio/0");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// Reads one bio by employee id as the last segment.
        /// </summary>
        public async Task<EmployeeBioResult> GetEmployeeBio(int employeeId)
        {
            var uri = CreateRequestUri($"EmployeeBio/v3/Get/{employeeId}");
            return await GetAsync<EmployeeBioResult>(uri);
        }

        public async Task<ICommandResult> UpdateEmployeeBio(UpdateEmployeeBioRequest dto)
        {
            var uri = CreateRequestUri($"EmployeeBio/v3/Update");
            return await PostAsync(uri, dto);
        }

        #endregion

        #region Employee

        /// <summary>
        /// Lists the employees of one logical employer.
        /// </summary>
        public async Task<List<EmployeeListResult>> GetEmployeeList(int logicalEmployerId)
        {
            var uri = CreateRequestUri($"Employee/v3/GetList/{logicalEmployerId}");
            return await GetAsync<List<EmployeeListResult>>(uri);
        }

        /// <summary>
        /// Adds includeDischarges as a fourth segment, e.g. (9, "a,b", "x", false) gives
        /// Employee/v3/GetFilteredList/9/a,b/x/False.
        /// </summary>
        public async Task<DataTable> GetEmployeeFilteredList(int logicalEmployerId, string fields, string filters, bool includeDischarges)
        {
            var uri = CreateRequestUri($"Employee/v3/GetFilteredList/{logicalEmployerId}/{fields}/{filters}/{includeDischarges}");
            return await GetAsync<DataTable>(uri);
        }

        /// <summary>
        /// Scoped to a physical employer plus a string of logical ids instead of one logical
        /// employer. There is no fields argument, so the caller can't choose the columns as it can
        /// in GetEmployeeFilteredList.
        /// </summary>
        public async Task<DataTable> GetEmployeeFilteredListForLogicals(int physicalEmployerId, string logicalEmployerIds, string filters, bool includeDischarges)
        {
            var uri = CreateRequestUri($"Employee/v3/GetLogicalsFilteredList/{physicalEmployerId}/{logicalEmployerIds}/{filters}/{includeDischarges}");
            return await GetAsync<DataTable>(uri);
        }

        /// <summary>
        /// Single employee by id.
        /// </summary>
        public async Task<EmployeeResult> GetEmployee(int employeeId)
        {
            var uri = CreateRequestUri($"Employee/v3/Get/{employeeId}");
            return await GetAsync<EmployeeResult>(uri);
        }

        /// <summary>
        /// Create and update post their requests to fixed Employee routes.
        /// </summary>
        public async Task<ICommandResult> CreateEmployee(CreateEmployeeRequest dto)
        {
            var uri = CreateRequestUri($"Employee/v3/Create");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> UpdateEmployee(UpdateEmployeeRequest dto)
        {
            var uri = CreateRequestUri($"Employee/v3/Update");
            return await PostAsync(uri, dto);
        }
        #endregion

        #region Employer

        /// <summary>
        /// Public and private employer information use separate routes and separate result types. A
        /// caller that needs both makes two requests.
        /// </summary>
        public async Task<EmployerPublicInfoResult> GetEmployerPublicInfo(int employerId)
        {
            var uri = CreateRequestUri($"Employer/v3/GetPublic/{employerId}");
            return await GetAsync<EmployerPublicInfoResult>(uri);
        }

        public async Task<EmployerPrivateInfoResult> GetEmployerPrivateInfo(int employerId)
        {
            var uri = CreateRequestUri($"Employer/v3/GetPrivate/{employerId}");
            return await GetAsync<EmployerPrivateInfoResult>(uri);
        }

        /// <summary>
        /// The route action ZeroComission is written out separately from the method name. Renaming
        /// the method leaves the request unchanged, and the route text must keep the service's
        /// spelling.
        /// </summary>
        public async Task<ICommandResult> UpdateEmployerZeroCommission(UpdateEmployerZeroCommissionRequest dto)
        {
            var uri = CreateRequestUri($"Employer/v3/ZeroComission");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// Employers available to one user, keyed by userId in the path.
        /// </summary>
        public async Task<List<EmployerListForUserResult>> GetEmployerListForUser(int userId)
        {
            var uri = CreateRequestUri($"Employer/v3/GetUserList/{userId}");
            return await GetAsync<List<EmployerListForUserResult>>(uri);
        }

        #endregion

        #region EmployerLogical
        /// <summary>
        /// Base list of the logical employers under one physical employer.
        /// </summary>
        public async Task<List<EmployerBaseResult>> GetLogicalEmployerBaseList(int physicalId)
        {
            var uri = CreateRequestUri($"EmployerLogical/v3/GetBaseList/{physicalId}");
            return await GetAsync<List<EmployerBaseResult>>(uri);
        }

        /// <summary>
        /// userId comes first in the path, then physicalId. Both are int, so passing them in the
        /// wrong order compiles and silently queries a different pair.
        /// </summary>
        public async Task<List<EmployerBaseResult>> GetLogicalEmployerBaseListForUser(int userId, int physicalId)
        {
            var uri = CreateRequestUri($"EmployerLogical/v3/GetUserList/{userId}/{physicalId}");
            return await GetAsync<List<EmployerBaseResult>>(uri);
        }

        /// <summary>
        /// Logical employers are created, updated and deleted through fixed-route POSTs, like the
        /// other writes.
        /// </summary>
        public async Task<ICommandResult> CreateLogicalEmployer(CreateLogicalEmployerRequest dto)
        {
            var uri = CreateRequestUri($"EmployerLogical/v3/Create");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> UpdateLogicalEmployer(UpdateLogicalEmployerRequest dto)
        {
            var uri = CreateRequestUri($"EmployerLogical/v3/Update");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> DeleteLogicalEmployer(DeleteLogicalEmployerRequest dto)
        {
            var uri = CreateRequestUri($"EmployerLogical/v3/Delete");
            return await PostAsync(uri, dto);
        }
        #endregion

        #region EmployerLogo

        /// <summary>
        /// Reads an employer's logo by employer id.
        /// </summary>
        public async Task<EmployerLogoResult> GetEmployerLogo(int employerId)
        {
            var uri = CreateRequestUri($"EmployerLogo/v3/Get/{employerId}");
            return await GetAsync<EmployerLogoResult>(uri);
        }

        /// <summary>
        /// Update and delete of the logo both post a request object, and neither carries the
        /// employer id in the path.
        /// </summary>
        public async Task<ICommandResult> UpdateEmployerLogo(UpdateEmployerLogoRequest dto)
        {
            var uri = CreateRequestUri($"EmployerLogo/v3/Update");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> DeleteEmployerLogo(DeleteEmployerLogoRequest dto)
        {
            var uri = CreateRequestUri($"EmployerLogo/v3/Delete");
            return await PostAsync(uri, dto);
        }

        #endregion

        #region EmployerPhysical
        /// <summary>
        /// includeDataTypes is the same int that the payroll date and month lists take. Here it is
        /// the only segment.
        /// </summary>
        public async Task<List<EmployerBaseResult>> GetPhysicalEmployerBaseList(int includeDataTypes)
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/GetBaseList/{includeDataTypes}");
            return await GetAsync<List<EmployerBaseResult>>(uri);
        }

        /// <summary>
        /// token defaults to null and is passed straight to GetAsync. This is the only method in
        /// the class that gives GetAsync a second argument, so what happens with or without a token
        /// is decided by the base class.
        /// </summary>
        public async Task<List<EmployerBaseResult>> GetPhysicalEmployerBaseListForUser(int userId, int includeDataTypes, string token = null)
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/GetUserList/{userId}/{includeDataTypes}");
            return await GetAsync<List<EmployerBaseResult>>(uri, token);
        }

        /// <summary>
        /// filters is a raw path segment after userId. It returns the same EmployerBaseResult list
        /// as the unfiltered variants.
        /// </summary>
        public async Task<List<EmployerBaseResult>> GetPhysicalEmployerFilteredListForUser(int userId, string filters)
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/GetFilteredList/{userId}/{filters}");
            return await GetAsync<List<EmployerBaseResult>>(uri);
        }

        /// <summary>
        /// Reads the EAO settings of one physical employer by id.
        /// </summary>
        public async Task<PhysicalEmployerEaoSettingsResult> GetPhysicalEmployerEaoSettings(int id)
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/GetEaoSettings/{id}");
            return await GetAsync<PhysicalEmployerEaoSettingsResult>(uri);
        }

        /// <summary>
        /// The EAO levels and the EAO days lookups below take no arguments, so every caller gets
        /// the same lists.
        /// </summary>
        public async Task<List<PhysicalEmployerEaoLevelsResult>> GetPhysicalEmployerEaoLevels()
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/GetEaoLevels");
            return await GetAsync<List<PhysicalEmployerEaoLevelsResult>>(uri);
        }

        public async Task<List<PhysicalEmployerEaoDaysResult>> GetPhysicalEmployerEaoDays()
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/GetEaoDays");
            return await GetAsync<List<PhysicalEmployerEaoDaysResult>>(uri);
        }

        /// <summary>
        /// Create, update, delete and copy of a physical employer are all fixed-route POSTs with
        /// the request object as body.
        /// </summary>
        public async Task<ICommandResult> CreatePhysicalEmployer(CreatePhysicalEmployerRequest dto)
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/Create");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> UpdatePhysicalEmployer(UpdatePhysicalEmployerRequest dto)
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/Update");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> DeletePhysicalEmployer(DeletePhysicalEmployerRequest dto)
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/Delete");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// Copying is a single POST, and its source and target are carried only in the
        /// CopyPhysicalEmployerRequest body.
        /// </summary>
        public async Task<ICommandResult> CopyPhysicalEmployer(CopyPhysicalEmployerRequest dto)
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/Copy");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// Lists inactive employers; the list is changed through DeactivateEmployer and
        /// ReinstateEmployer.
        /// </summary>
        public async Task<List<EmployerInactiveListResult>> GetInactiveEmployerList()
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/GetInactiveList");
            return await GetAsync<List<EmployerInactiveListResult>>(uri);
        }

        /// <summary>
        /// Deactivate takes a CreateInactiveEmployerRequest, and Reinstate takes a
        /// DeleteInactiveEmployerRequest. The request types are named after records being added or
        /// removed, while the routes are named after the change of employer state.
        /// </summary>
        public async Task<ICommandResult> DeactivateEmployer(CreateInactiveEmployerRequest dto)
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/Deactivate");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> ReinstateEmployer(DeleteInactiveEmployerRequest dto)
        {
            var uri = CreateRequestUri($"EmployerPhysical/v3/Reinstate");
            return await PostAsync(uri, dto);
        }

        #endregion

        #region Language

        /// <summary>
        /// The language list and lookup follow the same list, get, create, update and delete layout
        /// used for titles.
        /// </summary>
        public async Task<List<LanguageResult>> GetLanguageList()
        {
            var uri = CreateRequestUri($"Language/v3/GetList");
            return await GetAsync<List<LanguageResult>>(uri);
        }

        public async Task<LanguageResult> GetLanguage(int languageId)
        {
            var uri = CreateRequestUri($"Language/v3/Get/{languageId}");
            return await GetAsync<LanguageResult>(uri);
        }

        public async Task<ICommandResult> CreateLanguage(CreateLanguageRequest dto)
        {
            var uri = CreateRequestUri($"Language/v3/Create");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> UpdateLanguage(UpdateLanguageRequest dto)
        {
            var uri = CreateRequestUri($"Language/v3/Update");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> DeleteLanguage(DeleteLanguageRequest dto)
        {
            var uri = CreateRequestUri($"Language/v3/Delete");
            return await PostAsync(uri, dto);
        }
        #endregion

        #region News

        /// <summary>
        /// GetAll and GetCurrent hit separate routes but return the same NewsItemListResult list.
        /// The choice of which items count as current is made by the service.
        /// </summary>
        public async Task<List<NewsItemListResult>> GetAllNews()
        {
            var uri = CreateRequestUri($"News/v3/GetAll");
            return await GetAsync<List<NewsItemListResult>>(uri);
        }

        public async Task<List<NewsItemListResult>> GetCurrentNews()
        {
            var uri = CreateRequestUri($"News/v3/GetCurrent");
            return await GetAsync<List<NewsItemListResult>>(uri);
        }

        /// <summary>
        /// Interpolating a Guid uses its default format: 32 lowercase hex digits in five groups
        /// joined by hyphens, 36 characters in all.
        /// </summary>
        public async Task<NewsItemResult> GetNewsItem(Guid id)
        {
            var uri = CreateRequestUri($"News/v3/Get/{id}");
            return await GetAsync<NewsItemResult>(uri);
        }

        public async Task<ICommandResult> CreateNewsItem(CreateNewsItemRequest dto)
        {
            var uri = CreateRequestUri($"News/v3/Create");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> UpdateNewsItem(UpdateNewsItemRequest dto)
        {
            var uri = CreateRequestUri($"News/v3/Update");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> DeleteNewsItem(DeleteNewsItemRequest dto)
        {
            var uri = CreateRequestUri($"News/v3/Delete");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// Cancelling has its own route and request type, separate from DeleteNewsItem.
        /// </summary>
        public async Task<ICommandResult> CancelNewsItem(CancelNewsItemRequest dto)
        {
            var uri = CreateRequestUri($"News/v3/CancelNewsItem");
            return await PostAsync(uri, dto);
        }
        #endregion

        #region Notification

        /// <summary>
        /// Without a user this returns all notifications. GetNotificationList narrows the result to
        /// one userId.
        /// </summary>
        public async Task<List<NotificationListResult>> GetAllNotifications()
        {
            var uri = CreateRequestUri($"Notification/v3/GetAll");
            return await GetAsync<List<NotificationListResult>>(uri);
        }

        public async Task<List<NotificationListResult>> GetNotificationList(int userId)
        {
            var uri = CreateRequestUri($"Notification/v3/GetList/{userId}");
            return await GetAsync<List<NotificationListResult>>(uri);
        }

        /// <summary>
        /// Notifications, like news items, are keyed by Guid instead of int.
        /// </summary>
        public async Task<NotificationResult> GetNotification(Guid id)
        {
            var uri = CreateRequestUri($"Notification/v3/Get/{id}");
            return await GetAsync<NotificationResult>(uri);
        }

        public async Task<ICommandResult> CreateNotification(CreateNotificationRequest dto)
        {
            var uri = CreateRequestUri($"Notification/v3/Create");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> UpdateNotification(UpdateNotificationRequest dto)
        {
            var uri = CreateRequestUri($"Notification/v3/Update");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> DeleteNotification(DeleteNotificationRequest dto)
        {
            var uri = CreateRequestUri($"Notification/v3/Delete");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// Marks one notification as read, using whatever the request body names.
        /// </summary>
        public async Task<ICommandResult> MarkNotificationAsRead(MarkNotificationAsReadRequest dto)
        {
            var uri = CreateRequestUri($"Notification/v3/MarkAsRead");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// Marks all of a user's notifications as read in one POST to the MarkAllAsRead route,
        /// instead of one call per notification.
        /// </summary>
        public async Task<ICommandResult> MarkUserNotificationsAsRead(MarkUserNotificationsAsReadRequest dto)
        {
            var uri = CreateRequestUri($"Notification/v3/MarkAllAsRead");
            return await PostAsync(uri, dto);
        }
        #endregion

        #region PaymentType

        /// <summary>
        /// Lists payment types for one employer.
        /// </summary>
        public async Task<List<PaymentTypeListResult>> GetPaymentTypeList(int employerId)
        {
            var uri = CreateRequestUri($"PaymentType/v3/GetList/{employerId}");
            return await GetAsync<List<PaymentTypeListResult>>(uri);
        }

        public async Task<PaymentTypeResult> GetPaymentType(int id)
        {
            var uri = CreateRequestUri($"PaymentType/v3/Get/{id}");
            return await GetAsync<PaymentTypeResult>(uri);
        }

        /// <summary>
        /// Takes employer id, then payment type id. Both are int, so their order in the call
        /// matters.
        /// </summary>
        public async Task<List<PaymentTypeSchemeListResult>> GetPaymentTypeSchemeList(int employerId, int paymentTypeId)
        {
            var uri = CreateRequestUri($"PaymentType/v3/GetSchemeList/{employerId}/{paymentTypeId}");
            return await GetAsync<List<PaymentTypeSchemeListResult>>(uri);
        }

        public async Task<ICommandResult> CreatePaymentType(CreatePaymentTypeRequest dto)
        {
            var uri = CreateRequestUri($"PaymentType/v3/Create");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> UpdatePaymentType(UpdatePaymentTypeRequest dto)
        {
            var uri = CreateRequestUri($"PaymentType/v3/Update");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> DeletePaymentType(DeletePaymentTypeRequest dto)
        {
            var uri = CreateRequestUri($"PaymentType/v3/Delete");
            return await PostAsync(uri, dto);
        }

        /// <summary>
        /// The method name says LinkPaymentTypes, but the route action is LinkSchemes and the body
        /// is a LinkPaymentTypeRequest.
        /// </summary>
        public async Task<ICommandResult> LinkPaymentTypes(LinkPaymentTypeRequest dto)
        {
            var uri = CreateRequestUri($"PaymentType/v3/LinkSchemes");
            return await PostAsync(uri, dto);
        }

        #endregion

        #region Province

        /// <summary>
        /// Province lookup by country id, the middle step between GetCountryList and GetCityList.
        /// </summary>
        public async Task<List<ProvinceListResult>> GetProvinceList(int countryId)
        {
            var uri = CreateRequestUri($"Province/v3/GetList/{countryId}");
            return await GetAsync<List<ProvinceListResult>>(uri);
        }

        #endregion

        #region Reconcile
        /// <summary>
        /// paymentDateTicks is a long sent as its decimal digits, e.g. 638000000000000000 becomes
        /// that digit string in the path. Any conversion from a date happens in the caller.
        /// </summary>
        public async Task<List<ReconciledListResult>> GetReconciledList(long paymentDateTicks)
        {
            var uri = CreateRequestUri($"Reconcile/v3/GetReconciledList/{paymentDateTicks}");
            return await GetAsync<List<ReconciledListResult>>(uri);
        }

        /// <summary>
        /// The unreconciled, reconciled and released lists each take only an employer id and return
        /// their own result types.
        /// </summary>
        public async Task<List<EmployerUnReconciledListResult>> GetEmployerUnReconciledList(int employerId)
        {
            var uri = CreateRequestUri($"Reconcile/v3/GetEmployerUnReconciledList/{employerId}");
            return await GetAsync<List<EmployerUnReconciledListResult>>(uri);
        }

        public async Task<List<EmployerReconciledListResult>> GetEmployerReconciledList(int employerId)
        {
            var uri = CreateRequestUri($"Reconcile/v3/GetEmployerReconciledList/{employerId}");
            return await GetAsync<List<EmployerReconciledListResult>>(uri);
        }

        /// <summary>
        /// The route action is GetReleasedList, without the Employer prefix used by the two routes
        /// before it.
        /// </summary>
        public async Task<List<EmployerReleasedListResult>> GetEmployerReleasedList(int employerId)
        {
            var uri = CreateRequestUri($"Reconcile/v3/GetReleasedList/{employerId}");
            return await GetAsync<List<EmployerReleasedListResult>>(uri);
        }

        /// <summary>
        /// Reconcile and UnReconcile are separate POSTs. The request object decides which items
        /// each one acts on.
        /// </summary>
        public async Task<ICommandResult> Reconcile(ReconcileRequest dto)
        {
            var uri = CreateRequestUri($"Reconcile/v3/Reconcile");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> UnReconcile(UnReconcileRequest dto)
        {
            var uri = CreateRequestUri($"Reconcile/v3/UnReconcile");
            return await PostAsync(uri, dto);
        }
        #endregion

        #region Scheme
        /// <summary>
        /// Lists all third parties with no scoping. The two methods after it narrow the list to a
        /// physical or a logical employer.
        /// </summary>
        public async Task<List<SchemeBaseListResult>> GetThirdPartyList()
        {
            var uri = CreateRequestUri($"Scheme/v3/GetThirdPartyList");
            return await GetAsync<List<SchemeBaseListResult>>(uri);
        }

        public async Task<List<SchemeBaseListResult>> GetPhysicalEmployerThirdPartyList(int physicalEmployerId)
        {
            var uri = CreateRequestUri($"Scheme/v3/GetPhysicalEmployerThirdPartyList/{physicalEmployerId}");
            return await GetAsync<List<SchemeBaseListResult>>(uri);
        }

        public async Task<List<SchemeBaseListResult>> GetLogicalEmployerThirdPartyList(int logicalEmployerId)
        {
            var uri = CreateRequestUri($"Scheme/v3/GetLogicalEmployerThirdPartyList/{logicalEmployerId}");
            return await GetAsync<List<SchemeBaseListResult>>(uri);
        }

        /// <summary>
        /// Lists the schemes of one third party.
        /// </summary>
        public async Task<List<SchemeBaseListResult>> GetSchemeList(int thirdPartyId)
        {
            var uri = CreateRequestUri($"Scheme/v3/GetSchemeList/{thirdPartyId}");
            return await GetAsync<List<SchemeBaseListResult>>(uri);
        }

        /// <summary>
        /// In both employer-scoped scheme lists, thirdPartyId comes before the employer id in the
        /// parameters and in the path.
        /// </summary>
        public async Task<List<SchemeBaseListResult>> GetPhysicalEmployerSchemeList(int thirdPartyId, int physicalEmployerId)
        {
            var uri = CreateRequestUri($"Scheme/v3/GetPhysicalEmployerSchemeList/{thirdPartyId}/{physicalEmployerId}");
            return await GetAsync<List<SchemeBaseListResult>>(uri);
        }

        public async Task<List<SchemeBaseListResult>> GetLogicalEmployerSchemeList(int thirdPartyId, int logicalEmployerId)
        {
            var uri = CreateRequestUri($"Scheme/v3/GetLogicalEmployerSchemeList/{thirdPartyId}/{logicalEmployerId}");
            return await GetAsync<List<SchemeBaseListResult>>(uri);
        }

        /// <summary>
        /// Returns a single summary object for one scheme id.
        /// </summary>
        public async Task<SchemeSummaryResult> GetSchemeSummary(int id)
        {
            var uri = CreateRequestUri($"Scheme/v3/GetSummary/{id}");
            return await GetAsync<SchemeSummaryResult>(uri);
        }

        /// <summary>
        /// Payroll dates for one employer and scheme pair, on a Scheme route separate from the
        /// Cashbook payroll date lists.
        /// </summary>
        public async Task<List<EmployerSchemePayrollDateListResult>> GetEmployerSchemePayrollDateList(int employerId, int schemeId)
        {
            var uri = CreateRequestUri($"Scheme/v3/GetEmployerSchemePayrollDates/{employerId}/{schemeId}");
            return await GetAsync<List<EmployerSchemePayrollDateListResult>>(uri);
        }
        #endregion

        #region SecondAuth

        /// <summary>
        /// Lists second-authorisation entries for one employer.
        /// </summary>
        public async Task<List<SecondAuthListResult>> GetSecondAuthList(int employerId)
        {
            var uri = CreateRequestUri($"SecondAuth/v3/GetList/{employerId}");
            return await GetAsync<List<SecondAuthListResult>>(uri);
        }

        /// <summary>
        /// Confirm and retract each post their own request type to separate routes.
        /// </summary>
        public async Task<ICommandResult> ConfirmSecondAuth(ConfirmSecondAuthRequest dto)
        {
            var uri = CreateRequestUri($"SecondAuth/v3/Confirm");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> RetractSecondAuth(RetractSecondAuthRequest dto)
        {
            var uri = CreateRequestUri($"SecondAuth/v3/Retract");
            return await PostAsync(uri, dto);
        }
        #endregion

        #region Title

        /// <summary>
        /// Title lookups and maintenance follow the same list, get, create, update and delete
        /// layout as languages.
        /// </summary>
        public async Task<List<TitleListResult>> GetTitleList()
        {
            var uri = CreateRequestUri($"Title/v3/GetList");
            return await GetAsync<List<TitleListResult>>(uri);
        }

        public async Task<TitleResult> GetTitle(int id)
        {
            var uri = CreateRequestUri($"Title/v3/Get/{id}");
            return await GetAsync<TitleResult>(uri);
        }

        public async Task<ICommandResult> CreateTitle(CreateTitleRequest dto)
        {
            var uri = CreateRequestUri($"Title/v3/Create");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> UpdateTitle(UpdateTitleRequest dto)
        {
            var uri = CreateRequestUri($"Title/v3/Update");
            return await PostAsync(uri, dto);
        }

        public async Task<ICommandResult> DeleteTitle(DeleteTitleRequest dto)
        {
            var uri = CreateRequestUri($"Title/v3/Delete");
            return await PostAsync(uri, dto);
        }
        #endregion

        #region TransactionType

        /// <summary>
        /// Transaction types take no arguments.
        /// </summary>
        public async Task<List<TransactionTypeListResult>> GetTransactionTypeList()
        {
            var uri = CreateRequestUri("TransactionType/v3/GetList");
            return await GetAsync<List<TransactionTypeListResult>>(uri);
        }

        #endregion

        #region UserFilter

        /// <summary>
        /// area is appended by concatenation, so a null or empty area ends the route with a bare
        /// slash.
        /// </summary>
        public async Task<List<FilterFieldResult>> GetFilterFields(string area)
        {
            var uri = CreateRequestUri("UserFilter/v3/GetFilterFields/" + area);
            return await GetAsync<List<FilterFieldResult>>(uri);
        }

        /// <summary>
        /// fieldList is a single path segment. If it holds several names, their separator must not
        /// be '/'.
        /// </summary>
        public async Task<List<FilterFieldResult>> GetVisibleFields(string fieldList)
        {
            var uri = CreateRequestUri("UserFilter/v3/GetVisibleFields/" + fieldList);
            return await GetAsync<List<FilterFieldResult>>(uri);
        }

        #endregion
    }
}
