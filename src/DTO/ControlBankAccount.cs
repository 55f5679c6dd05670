/*
 * Request and result types of the ControlBankAccount area: control bank accounts. Each holds only
 * the identifier that the service takes from it or answers with.
 */
namespace Integrate.Core.WebApi.DTO.ControlBankAccount.Results
{
    public class ControlBankAccountListResult { public int Id { get; set; } }
    public class ControlBankAccountResult { public int Id { get; set; } }
}
