/*
 * Request and result types of the DeductionType area: deduction types. Each holds only the
 * identifier that the service takes from it or answers with.
 */
namespace Integrate.Core.WebApi.DTO.DeductionType.Results
{
    public class DeductionTypeListResult { public int Id { get; set; } }
}
