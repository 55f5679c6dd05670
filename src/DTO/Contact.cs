/*
 * Request and result types of the Contact area: addresses and contacts. Each holds only the
 * identifier that the service takes from it or answers with.
 */
namespace Integrate.Core.WebApi.DTO.Contact.Results
{
    public class AddressResult { public int Id { get; set; } }
    public class ContactResult { public int Id { get; set; } }
}
