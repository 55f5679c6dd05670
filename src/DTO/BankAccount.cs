/*
 * Request and result types of the BankAccount area: bank accounts. Each holds only the identifier
 * that the service takes from it or answers with.
 */
namespace Integrate.Core.WebApi.DTO.BankAccount.Requests
{
    public class CreateBankAccountRequest { public int Id { get; set; } }
    public class UpdateBankAccountRequest { public int Id { get; set; } }
    public class DeleteBankAccountRequest { public int Id { get; set; } }
}

namespace Integrate.Core.WebApi.DTO.BankAccount.Results
{
    public class BankAccountResult { public int Id { get; set; } }
}
