/*
 * Request and result types of the Cashbook area: payroll dates, data deletion and archiving, and
 * reconciliation. Each holds only the identifier that the service takes from it or answers with.
 */
namespace Integrate.Core.WebApi.DTO.Cashbook.Requests
{
    public class DeleteEaoDataRequest { public int Id { get; set; } }
    public class DeleteThirdPartyDataRequest { public int Id { get; set; } }
    public class DeleteNettPayDataRequest { public int Id { get; set; } }
    public class DeleteDebitOrderDataRequest { public int Id { get; set; } }
    public class DeleteEarningsDataRequest { public int Id { get; set; } }
    public class ArchiveEaoDataRequest { public int Id { get; set; } }
    public class ArchiveThirdPartyDataRequest { public int Id { get; set; } }
    public class ArchiveNettPayDataRequest { public int Id { get; set; } }
    public class ArchiveEarningsDataRequest { public int Id { get; set; } }
    public class ArchivePayslipDeductionsRequest { public int Id { get; set; } }
    public class BulkArchiveDataRequest { public int Id { get; set; } }
    public class ReconcileRequest { public int Id { get; set; } }
    public class UnReconcileRequest { public int Id { get; set; } }
}

namespace Integrate.Core.WebApi.DTO.Cashbook.Results
{
    public class PayrollDateListResult { public int Id { get; set; } }
    public class DataDeleteSummaryListResult { public int Id { get; set; } }
    public class DataArchiveSummaryResult { public int Id { get; set; } }
    public class BulkDataArchiveSummaryResult { public int Id { get; set; } }
    /// <summary>
    /// The reconciliation lists come from the Reconcile records, not the Cashbook ones, because the
    /// route's first segment picks the records.
    /// </summary>
    public class ReconciledListResult { public int Id { get; set; } }
    public class EmployerUnReconciledListResult { public int Id { get; set; } }
    public class EmployerReconciledListResult { public int Id { get; set; } }
    public class EmployerReleasedListResult { public int Id { get; set; } }
}
