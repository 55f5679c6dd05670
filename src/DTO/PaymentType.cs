/*
 * Request and result types of the PaymentType area: payment types. Each holds only the identifier
 * that the service takes from it or answers with.
 */
namespace Integrate.Core.WebApi.DTO.PaymentType.Requests
{
    public class CreatePaymentTypeRequest { public int Id { get; set; } }
    public class UpdatePaymentTypeRequest { public int Id { get; set; } }
    public class DeletePaymentTypeRequest { public int Id { get; set; } }
    public class LinkPaymentTypeRequest { public int Id { get; set; } }
}

namespace Integrate.Core.WebApi.DTO.PaymentType.Results
{
    public class PaymentTypeListResult { public int Id { get; set; } }
    public class PaymentTypeResult { public int Id { get; set; } }
    public class PaymentTypeSchemeListResult { public int Id { get; set; } }
}
