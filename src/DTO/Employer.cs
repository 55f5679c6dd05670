/*
 * Request and result types of the Employer area: physical and logical employers, their logos, EAO
 * settings and deduction codes. Each holds only the identifier that the service takes from it or
 * answers with.
 */
namespace Integrate.Core.WebApi.DTO.Employer.Requests
{
    /// <summary>
    /// Data types for the service's employer routes: requests on one side and results on the other,
    /// with one class per operation or answer. They cover physical and logical employers, their
    /// logos, zero commission, inactive employers, EAO settings and deduction codes. An Id left
    /// unset stays at the int default of 0.
    /// </summary>
    public class UpdateEmployerZeroCommissionRequest { public int Id { get; set; } }
    public class CreateLogicalEmployerRequest { public int Id { get; set; } }
    public class UpdateLogicalEmployerRequest { public int Id { get; set; } }
    public class DeleteLogicalEmployerRequest { public int Id { get; set; } }
    public class UpdateEmployerLogoRequest { public int Id { get; set; } }
    public class DeleteEmployerLogoRequest { public int Id { get; set; } }
    public class CreatePhysicalEmployerRequest { public int Id { get; set; } }
    public class UpdatePhysicalEmployerRequest { public int Id { get; set; } }
    public class DeletePhysicalEmployerRequest { public int Id { get; set; } }
    public class CopyPhysicalEmployerRequest { public int Id { get; set; } }
    public class CreateInactiveEmployerRequest { public int Id { get; set; } }
    public class DeleteInactiveEmployerRequest { public int Id { get; set; } }
    public class CreateDeductionCodeRequest { public int Id { get; set; } }
    public class UpdateDeductionCodeRequest { public int Id { get; set; } }
    public class DeleteUnusedDeductionCodesRequest { public int Id { get; set; } }
}

namespace Integrate.Core.WebApi.DTO.Employer.Results
{
    /// <summary>
    /// The public and private info results have the same single Id property, so nothing in these
    /// types separates what one holds from the other; only the type chosen tells them apart.
    /// </summary>
    public class EmployerPublicInfoResult { public int Id { get; set; } }
    public class EmployerPrivateInfoResult { public int Id { get; set; } }
    public class EmployerListForUserResult { public int Id { get; set; } }
    public class EmployerBaseResult { public int Id { get; set; } }
    public class EmployerLogoResult { public int Id { get; set; } }
    /// <summary>
    /// The three EAO results share that shape too, so settings, levels and days are kept apart by
    /// type alone.
    /// </summary>
    public class PhysicalEmployerEaoSettingsResult { public int Id { get; set; } }
    public class PhysicalEmployerEaoLevelsResult { public int Id { get; set; } }
    public class PhysicalEmployerEaoDaysResult { public int Id { get; set; } }
    public class EmployerInactiveListResult { public int Id { get; set; } }
    public class DeductionCodeListResult { public int Id { get; set; } }
    public class DeductionCodeResult { public int Id { get; set; } }
    public class DeductionCodeForEmployeeResult { public int Id { get; set; } }
}
