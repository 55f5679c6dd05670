/*
 * Request and result types of the Eao area: EAO reference validation. Each holds only the
 * identifier that the service takes from it or answers with.
 */
namespace Integrate.Core.WebApi.DTO.Eao.Results
{
    public class EaoCreditorReferenceValidationResult { public int Id { get; set; } }
    public class EaoMagistrateReferenceValidationResult { public int Id { get; set; } }
}
