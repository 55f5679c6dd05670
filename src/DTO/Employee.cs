/*
 * Request and result types of the Employee area: employees and their bios. Each holds only the
 * identifier that the service takes from it or answers with.
 */
namespace Integrate.Core.WebApi.DTO.Employee.Requests
{
    public class CreateEmployeeBioRequest { public int Id { get; set; } }
    public class CreateMissingBioRecordsRequest { public int Id { get; set; } }
    public class UpdateEmployeeBioRequest { public int Id { get; set; } }
    public class CreateEmployeeRequest { public int Id { get; set; } }
    public class UpdateEmployeeRequest { public int Id { get; set; } }
}

namespace Integrate.Core.WebApi.DTO.Employee.Results
{
    public class MissingBioResult { public int Id { get; set; } }
    public class EmployeeBioResult { public int Id { get; set; } }
    public class EmployeeListResult { public int Id { get; set; } }
    public class EmployeeResult { public int Id { get; set; } }
}
