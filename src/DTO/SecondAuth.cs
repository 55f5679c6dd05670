/*
 * Request and result types of the SecondAuth area: second authorisation. Each holds only the
 * identifier that the service takes from it or answers with.
 */
namespace Integrate.Core.WebApi.DTO.SecondAuth.Requests
{
    public class ConfirmSecondAuthRequest { public int Id { get; set; } }
    public class RetractSecondAuthRequest { public int Id { get; set; } }
}

namespace Integrate.Core.WebApi.DTO.SecondAuth.Results
{
    public class SecondAuthListResult { public int Id { get; set; } }
}
