/*
 * Declares the asynchronous contract the portal uses to read from and write to its back end. It is
 * grouped by area: bank accounts, payroll dates, data deletion and archiving, deduction codes,
 * employees, employers, news, notifications, reconciliation and reference lists. Reads return a
 * typed result, a list of results, or a DataTable whose columns and rows the caller picks with
 * strings. Every change takes one request object and returns an ICommandResult rather than the
 * changed entity. Employers exist at two levels, physical and logical, and many queries take a
 * physical id plus a string of logical ids to narrow to a subset.
 */
using Integrate.Core.WebApi.DTO.Contact.Results;
using Microsoft.AspNetCore.Http;
using Integrate.Core.WebApi.DTO.Dashboard.Results;
using Integrate.Core.WebApi.DTO.DeductionType.Results;
using Integrate.Core.WebApi.DTO.Eao.Results;
using Integrate.Core.WebApi.DTO.Employee.Results;
using Integrate.Core.WebApi.DTO.Employer.Results;
using Integrate.Core.WebApi.DTO.ControlBankAccount.Results;
using Integrate.Core.WebApi.DTO.SecondAuth.Results;
using Integrate.Core.WebApi.DTO.BankAccount.Requests;
using Integrate.Core.WebApi.DTO.BankAccount.Results;
using Integrate.Core.WebApi.DTO.Cashbook.Requests;
using Integrate.Core.WebApi.DTO.Cashbook.Results;
using Integrate.Core.WebApi.DTO.Employee.Requests;
using Integrate.Core.WebApi.DTO.Employer.Requests;
using Integrate.Core.WebApi.DTO.PaymentType.Requests;
using Integrate.Core.WebApi.DTO.PaymentType.Results;
using Integrate.Core.WebApi.DTO.Scheme.Results;
using Integrate.Core.WebApi.DTO.SecondAuth.Requests;
using Integrate.Core.WebApi.DTO.StaticData.Requests;
using Integrate.Core.WebApi.DTO.StaticData.Results;
using Integrate.Core.WebApi.DTO.Support.Requests;
using Integrate.Core.WebApi.DTO.Support.Results;
using Integrate.Portal.Filters;
using Profile.Core.ApiIntegration;
using Profile.Core.Domain.Commands;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace Integrate.Core.WebApi.Integration
{
    public interface ICoreWebApiIntegration
    {
        /// <summary>
        /// Single lookups take an int id and return one result object; the contract does not say
        /// what an unknown id yields.
        /// </summary>
        Task<AddressResult> GetAddress(int id);
        Task<ContactResult> GetContact(int id);

        Task<BankAccountResult> GetBankAccount(int id);
        /// <summary>
        /// Each bank account command has its own request type, and callers learn the outcome only
        /// from the returned ICommandResult.
        /// </summary>
        Task<ICommandResult> CreateBankAccount(CreateBankAccountRequest dto);
        Task<ICommandResult> UpdateBankAccount(UpdateBankAccountRequest dto);
        Task<ICommandResult> DeleteBankAccount(DeleteBankAccountRequest dto);

        /// <summary>
        /// The four list methods share PayrollDateListResult. The employer variants narrow by
        /// physical id and a logical-id string, while the scheme variants take a scheme id and an
        /// includeCurrent flag instead.
        /// </summary>
        Task<List<PayrollDateListResult>> GetPayrollDateList(int physicalEmployerId, string logicalEmployerIds, int includeDataTypes, bool includeHistory);
        Task<List<PayrollDateListResult>> GetPayrollMonthList(int physicalEmployerId, string logicalEmployerIds, int includeDataTypes, bool includeHistory);
        Task<List<PayrollDateListResult>> GetSchemePayrollDateList(int schemeId, bool includeCurrent, bool includeHistory);
        Task<List<PayrollDateListResult>> GetSchemePayrollMonthList(int schemeId, bool includeCurrent, bool includeHistory);

        /// <summary>
        /// payrollDate travels as a string, so the back end fixes its format; canDelete is passed
        /// through as given.
        /// </summary>
        Task<List<DataDeleteSummaryListResult>> GetDataDeleteSummary(int physicalEmployerId, string logicalEmployerIds, string payrollDate, bool canDelete);

        /// <summary>
        /// There is one delete command for each kind of data, each with its own request type.
        /// </summary>
        Task<ICommandResult> DeleteEaoData(DeleteEaoDataRequest dto);
        Task<ICommandResult> DeleteThirdPartyData(DeleteThirdPartyDataRequest dto);
        Task<ICommandResult> DeleteNettPayData(DeleteNettPayDataRequest dto);
        Task<ICommandResult> DeleteDebitOrderData(DeleteDebitOrderDataRequest dto);
        Task<ICommandResult> DeleteEarningsData(DeleteEarningsDataRequest dto);

        /// <summary>
        /// Takes the same employer and payroll-date arguments as GetDataDeleteSummary but has no
        /// canDelete flag.
        /// </summary>
        Task<List<DataArchiveSummaryResult>> GetDataArchiveSummary(int physicalEmployerId, string logicalEmployerIds, string payrollDate);

        /// <summary>
        /// The archive commands cover EAO, third-party, nett pay and earnings data like the delete
        /// set, and add payslip deductions. Debit orders have a delete command but no archive
        /// command.
        /// </summary>
        Task<ICommandResult> ArchiveEaoData(ArchiveEaoDataRequest dto);
        Task<ICommandResult> ArchiveThirdPartyData(ArchiveThirdPartyDataRequest dto);
        Task<ICommandResult> ArchiveNettPayData(ArchiveNettPayDataRequest dto);
        Task<ICommandResult> ArchiveEarningsData(ArchiveEarningsDataRequest dto);
        Task<ICommandResult> ArchivePayslipDeductionsData(ArchivePayslipDeductionsRequest dto);

        /// <summary>
        /// Unlike GetDataArchiveSummary, the bulk summary takes no payrollDate, and a single
        /// request drives the whole bulk archive.
        /// </summary>
        Task<List<BulkDataArchiveSummaryResult>> GetBulkArchiveSummary(int physicalEmployerId, string logicalEmployerIds);
        Task<ICommandResult> BulkArchiveData(BulkArchiveDataRequest dto);

        /// <summary>
        /// Location lists nest: countries have no filter, provinces are listed by countryId, and
        /// cities by provinceId.
        /// </summary>
        Task<List<CityListResult>> GetCityList(int provinceId);

        Task<List<ControlBankAccountListResult>> GetControlBankAccountList();
        Task<ControlBankAccountResult> GetControlBankAccount(int id);

        Task<List<CountryListResult>> GetCountryList();

        /// <summary>
        /// payrollMonth is a string whose format the back end fixes. The physical detail query
        /// takes an employerName, and the logical one does not.
        /// </summary>
        Task<List<DashboardSummaryResult>> GetDashboardSummary(int physicalEmployerId, string payrollMonth);
        Task<List<DashboardDetailResult>> GetDashboardPhysicalDetail(int physicalEmployerId, string employerName, string payrollMonth,
                                                         int deductionTypeId);
        Task<List<DashboardDetailResult>> GetDashboardLogicalDetail(int physicalEmployerId, string payrollMonth,
                                                        int deductionTypeId);

        Task<List<DeductionCodeListResult>> GetDeductionCodeList(int employerId, int deductionTypeId);
        /// <summary>
        /// fields selects columns and filters narrows rows. Both are plain strings whose syntax the
        /// back end interprets, so the shape of the returned DataTable is not fixed by this
        /// contract.
        /// </summary>
        Task<DataTable> GetDeductionCodeFilteredList(int employerId, string fields, string filters);
        Task<DeductionCodeResult> GetDeductionCode(int id);
        Task<ICommandResult> CreateDeductionCode(CreateDeductionCodeRequest dto);
        Task<ICommandResult> UpdateDeductionCode(UpdateDeductionCodeRequest dto);
        /// <summary>
        /// The contract has no command to delete a single deduction code; removal goes only through
        /// this request.
        /// </summary>
        Task<ICommandResult> DeleteUnusedDeductionCodes(DeleteUnusedDeductionCodesRequest dto);
        Task<List<DeductionCodeForEmployeeResult>> GetDeductionsForEmployee(int employeeId);

        Task<List<DeductionTypeListResult>> GetDeductionTypeList();

        /// <summary>
        /// Each kind of EAO reference is checked from a raw string and returns its own validation
        /// result type.
        /// </summary>
        Task<EaoCreditorReferenceValidationResult> ValidateEaoCreditorReference(string reference);
        Task<EaoMagistrateReferenceValidationResult> ValidateEaoMagistrateReference(string reference);

        Task<DataTable> GetEmployeeBioFilteredList(int logicalEmployerId, string fields, string filters);
        /// <summary>
        /// Bio records are handled apart from employee records. MissingBioResult is queried per
        /// employer, and CreateMissingEmployeeBioRecords takes a separate request to create the
        /// absent ones.
        /// </summary>
        Task<MissingBioResult> GetEmployerHasMissingBios(int employerId);
        Task<ICommandResult> CreateEmployeeBio(CreateEmployeeBioRequest dto);
        Task<ICommandResult> CreateMissingEmployeeBioRecords(CreateMissingBioRecordsRequest dto);
        Task<EmployeeBioResult> GetEmployeeBio(int employeeId);
        Task<ICommandResult> UpdateEmployeeBio(UpdateEmployeeBioRequest dto);

        Task<List<EmployeeListResult>> GetEmployeeList(int logicalEmployerId);
        /// <summary>
        /// This variant lets the caller choose fields for one logical employer. The ForLogicals
        /// variant below takes only filters, so the back end decides its columns.
        /// </summary>
        Task<DataTable> GetEmployeeFilteredList(int logicalEmployerId, string fields, string filters, bool includeDischarges);
        Task<DataTable> GetEmployeeFilteredListForLogicals(int physicalEmployerId, string logicalEmployerIds, string filters,bool includeDischarges);
        Task<EmployeeResult> GetEmployee(int employeeId);
        Task<ICommandResult> CreateEmployee(CreateEmployeeRequest dto);
        Task<ICommandResult> UpdateEmployee(UpdateEmployeeRequest dto);
        /// <summary>
        /// Employer details come back as separate public and private results; zero commission has
        /// its own update command.
        /// </summary>
        Task<EmployerPublicInfoResult> GetEmployerPublicInfo(int employerId);
        Task<EmployerPrivateInfoResult> GetEmployerPrivateInfo(int employerId);
        Task<ICommandResult> UpdateEmployerZeroCommission(UpdateEmployerZeroCommissionRequest dto);

        /// <summary>
        /// The ForUser variants add a userId to scope a list to that user. Logical lists are always
        /// keyed by a physicalId.
        /// </summary>
        Task<List<EmployerListForUserResult>> GetEmployerListForUser(int userId);
        Task<List<EmployerBaseResult>> GetLogicalEmployerBaseList(int physicalId);
        Task<List<EmployerBaseResult>> GetLogicalEmployerBaseListForUser(int userId, int physicalId);
        Task<ICommandResult> CreateLogicalEmployer(CreateLogicalEmployerRequest dto);
        Task<ICommandResult> UpdateLogicalEmployer(UpdateLogicalEmployerRequest dto);
        Task<ICommandResult> DeleteLogicalEmployer(DeleteLogicalEmployerRequest dto);

        Task<EmployerLogoResult> GetEmployerLogo(int employerId);
        Task<ICommandResult> UpdateEmployerLogo(UpdateEmployerLogoRequest dto);
        Task<ICommandResult> DeleteEmployerLogo(DeleteEmployerLogoRequest dto);

        Task<List<EmployerBaseResult>> GetPhysicalEmployerBaseList(int includeDataTypes);
        /// <summary>
        /// token defaults to null, so callers may omit it; includeDataTypes is an int passed
        /// through unchanged.
        /// </summary>
        Task<List<EmployerBaseResult>> GetPhysicalEmployerBaseListForUser(int userId, int includeDataTypes, string token = null);
        Task<List<EmployerBaseResult>> GetPhysicalEmployerFilteredListForUser(int userId, string filters);
        /// <summary>
        /// EAO settings are read per physical employer, while the level and day option lists take
        /// no argument.
        /// </summary>
        Task<PhysicalEmployerEaoSettingsResult> GetPhysicalEmployerEaoSettings(int id);
        Task<List<PhysicalEmployerEaoLevelsResult>> GetPhysicalEmployerEaoLevels();
        Task<List<PhysicalEmployerEaoDaysResult>> GetPhysicalEmployerEaoDays();
        Task<ICommandResult> CreatePhysicalEmployer(CreatePhysicalEmployerRequest dto);
        Task<ICommandResult> UpdatePhysicalEmployer(UpdatePhysicalEmployerRequest dto);
        Task<ICommandResult> DeletePhysicalEmployer(DeletePhysicalEmployerRequest dto);
        /// <summary>
        /// Copying is a separate command from creating, with its own request type.
        /// </summary>
        Task<ICommandResult> CopyPhysicalEmployer(CopyPhysicalEmployerRequest dto);

        Task<List<EmployerInactiveListResult>> GetInactiveEmployerList();
        /// <summary>
        /// As the request types show, deactivating is expressed as creating an inactive-employer
        /// record and reinstating as deleting it.
        /// </summary>
        Task<ICommandResult> DeactivateEmployer(CreateInactiveEmployerRequest dto);
        Task<ICommandResult> ReinstateEmployer(DeleteInactiveEmployerRequest dto);

        /// <summary>
        /// Languages and titles follow the same pattern: a list, a lookup by int id, and create,
        /// update and delete commands.
        /// </summary>
        Task<List<LanguageResult>> GetLanguageList();
        Task<LanguageResult> GetLanguage(int languageId);
        Task<ICommandResult> CreateLanguage(CreateLanguageRequest dto);
        Task<ICommandResult> UpdateLanguage(UpdateLanguageRequest dto);
        Task<ICommandResult> DeleteLanguage(DeleteLanguageRequest dto);

        Task<List<NewsItemListResult>> GetAllNews();
        Task<List<NewsItemListResult>> GetCurrentNews();
        /// <summary>
        /// News items and notifications are keyed by Guid rather than by the int ids used
        /// elsewhere.
        /// </summary>
        Task<NewsItemResult> GetNewsItem(Guid id);
        Task<ICommandResult> CreateNewsItem(CreateNewsItemRequest dto);
        Task<ICommandResult> UpdateNewsItem(UpdateNewsItemRequest dto);
        Task<ICommandResult> DeleteNewsItem(DeleteNewsItemRequest dto);
        /// <summary>
        /// Cancelling is a separate command from deleting, with its own request type.
        /// </summary>
        Task<ICommandResult> CancelNewsItem(CancelNewsItemRequest dto);

        Task<List<NotificationListResult>> GetAllNotifications();
        /// <summary>
        /// Notifications can be listed for all users or for one userId. They can be marked read one
        /// at a time or all together for a user.
        /// </summary>
        Task<List<NotificationListResult>> GetNotificationList(int userId);
        Task<NotificationResult> GetNotification(Guid id);
        Task<ICommandResult> CreateNotification(CreateNotificationRequest dto);
        Task<ICommandResult> UpdateNotification(UpdateNotificationRequest dto);
        Task<ICommandResult> DeleteNotification(DeleteNotificationRequest dto);
        Task<ICommandResult> MarkNotificationAsRead(MarkNotificationAsReadRequest dto);
        Task<ICommandResult> MarkUserNotificationsAsRead(MarkUserNotificationsAsReadRequest dto);

        Task<List<PaymentTypeListResult>> GetPaymentTypeList(int employerId);
        Task<PaymentTypeResult> GetPaymentType(int id);
        /// <summary>
        /// The payment-type scheme list needs both an employerId and a paymentTypeId.
        /// LinkPaymentTypes below takes one request to link payment types.
        /// </summary>
        Task<List<PaymentTypeSchemeListResult>> GetPaymentTypeSchemeList(int employerId, int paymentTypeId);
        Task<ICommandResult> CreatePaymentType(CreatePaymentTypeRequest dto);
        Task<ICommandResult> UpdatePaymentType(UpdatePaymentTypeRequest dto);
        Task<ICommandResult> DeletePaymentType(DeletePaymentTypeRequest dto);
        Task<ICommandResult> LinkPaymentTypes(LinkPaymentTypeRequest dto);

        Task<List<ProvinceListResult>> GetProvinceList(int countryId);

        /// <summary>
        /// The payment date is sent as a long tick count rather than a DateTime, so the caller and
        /// the back end must agree on how ticks map to dates.
        /// </summary>
        Task<List<ReconciledListResult>> GetReconciledList(long paymentDateTicks);
        /// <summary>
        /// The per-employer unreconciled, reconciled and released lists each return their own
        /// result type.
        /// </summary>
        Task<List<EmployerUnReconciledListResult>> GetEmployerUnReconciledList(int employerId);
        Task<List<EmployerReconciledListResult>> GetEmployerReconciledList(int employerId);
        Task<List<EmployerReleasedListResult>> GetEmployerReleasedList(int employerId);
        /// <summary>
        /// Reconcile and UnReconcile take separate request types and report only through
        /// ICommandResult.
        /// </summary>
        Task<ICommandResult> Reconcile(ReconcileRequest dto);
        Task<ICommandResult> UnReconcile(UnReconcileRequest dto);

        /// <summary>
        /// Third parties and schemes nest: schemes are listed under a thirdPartyId, and both lists
        /// can be narrowed to a physical or a logical employer.
        /// </summary>
        Task<List<SchemeBaseListResult>> GetThirdPartyList();
        Task<List<SchemeBaseListResult>> GetPhysicalEmployerThirdPartyList(int physicalEmployerId);
        Task<List<SchemeBaseListResult>> GetLogicalEmployerThirdPartyList(int logicalEmployerId);
        Task<List<SchemeBaseListResult>> GetSchemeList(int thirdPartyId);
        Task<List<SchemeBaseListResult>> GetPhysicalEmployerSchemeList(int thirdPartyId, int physicalEmployerId);
        Task<List<SchemeBaseListResult>> GetLogicalEmployerSchemeList(int thirdPartyId, int logicalEmployerId);
        Task<SchemeSummaryResult> GetSchemeSummary(int id);

        /// <summary>
        /// Payroll dates are listed here for one employer and scheme pair, alongside the
        /// scheme-only lists above.
        /// </summary>
        Task<List<EmployerSchemePayrollDateListResult>> GetEmployerSchemePayrollDateList(int employerId, int schemeId);

        /// <summary>
        /// Second-auth entries are listed per employer and confirmed or retracted through separate
        /// request types.
        /// </summary>
        Task<List<SecondAuthListResult>> GetSecondAuthList(int employerId);
        Task<ICommandResult> ConfirmSecondAuth(ConfirmSecondAuthRequest dto);
        Task<ICommandResult> RetractSecondAuth(RetractSecondAuthRequest dto);

        Task<List<TitleListResult>> GetTitleList();
        Task<TitleResult> GetTitle(int id);
        Task<ICommandResult> CreateTitle(CreateTitleRequest dto);
        Task<ICommandResult> UpdateTitle(UpdateTitleRequest dto);
        Task<ICommandResult> DeleteTitle(DeleteTitleRequest dto);

        Task<List<TransactionTypeListResult>> GetTransactionTypeList();

        /// <summary>
        /// Field metadata is looked up by an area string or by a fieldList string. Both are passed
        /// through as given, and both return FilterFieldResult lists.
        /// </summary>
        Task<List<FilterFieldResult>> GetFilterFields(string area);
        Task<List<FilterFieldResult>> GetVisibleFields(string fieldList);
    }
}
