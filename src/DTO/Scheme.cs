/*
 * Request and result types of the Scheme area: third parties and schemes. Each holds only the
 * identifier that the service takes from it or answers with.
 */
namespace Integrate.Core.WebApi.DTO.Scheme.Results
{
    public class SchemeBaseListResult { public int Id { get; set; } }
    public class SchemeSummaryResult { public int Id { get; set; } }
    public class EmployerSchemePayrollDateListResult { public int Id { get; set; } }
}
